// Stand-in for the Unity engine (not Unity itself). Engine holds what the host needs and Unity has
// no public member for: running one frame, loading a scene through the host's builder, feeding
// keys and touches in, blank sprites, and the output (printed lines, sounds, URLs, GUI draws).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        public static TextWriter Out = Console.Out;

        // Builds the objects of a scene; called by Load and at the end of a frame that asked for a level.
        public static Action<int> Loader;

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroyed = new List<Object>();
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static List<Touch> touches = new List<Touch>();
        internal static List<(Rect, Texture)> draws = new List<(Rect, Texture)>();
        internal static int levelToLoad = -1;
        internal static bool quit;
        static List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static HashSet<string> printed = new HashSet<string>();
        static int frame, levelFrame;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static IReadOnlyList<(Rect position, Texture image)> Draws => draws;

        public static bool HasQuit => quit;

        public static Sprite Sprite(string name) => new Sprite { name = name };

        public static void Press(KeyCode key) => keys.Add(key);

        public static void Touch(TouchPhase phase, Vector2 position) => touches.Add(new Touch { phase = phase, position = position });

        public static void Load(int level)
        {
            foreach (var obj in objects.ToList()) Remove(obj);
            coroutines.Clear();
            touching.Clear();
            printed.Clear();
            destroyed.Clear();
            levelToLoad = -1;
            levelFrame = frame;
            Time.timeSinceLevelLoad = 0;
            Application.loadedLevel = level;
            Loader(level);
        }

        /// <summary>
        /// Unlike Unity, which may run FixedUpdate several times or not at all in a frame, each
        /// Step runs it exactly once, with deltaTime fixed at FrameTime.
        /// </summary>
        public static void Step()
        {
            frame++;
            Time.deltaTime = FrameTime;
            Time.time = frame * FrameTime;
            Time.timeSinceLevelLoad = (frame - levelFrame) * FrameTime;
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            Send("FixedUpdate");
            Simulate();
            Send("Update");
            foreach (var coroutine in coroutines.ToList()) Resume(coroutine);
            draws.Clear();
            Send("OnGUI");
            keys.Clear();
            touches.Clear();
            foreach (var obj in destroyed.ToList()) Remove(obj);
            destroyed.Clear();
            if (levelToLoad >= 0) Load(levelToLoad);
        }

        internal static void Print(string line)
        {
            // Unity's print logs every call; here a line already printed since the last Load is
            // dropped.
            if (printed.Add(line)) Out.WriteLine(line);
        }

        // Message methods are found by name; one that returns IEnumerator runs as a coroutine.
        internal static void Call(MonoBehaviour behaviour, string name, object value)
        {
            var method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            // DoNotWrapExceptions lets a script's exception leave Step, whereas Unity logs it and
            // carries on with the frame.
            if (method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
                StartCoroutine(behaviour, routine);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            if (Advance(coroutine)) coroutines.Add(coroutine);
            return coroutine;
        }

        static bool Advance(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext()) return false;
            coroutine.frame = frame;
            coroutine.resumeAt = Time.time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }

        static void Resume(Coroutine coroutine)
        {
            var owner = coroutine.owner.gameObject;
            // A coroutine whose object is inactive is only skipped and goes on once the object is
            // active again; Unity stops the coroutines of an object when it is deactivated.
            if (owner.destroyed) coroutines.Remove(coroutine);
            else if (owner.active && coroutine.frame < frame && Time.time > coroutine.resumeAt - FrameTime / 2 && !Advance(coroutine))
                coroutines.Remove(coroutine);
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(string name)
        {
            foreach (var behaviour in Behaviours())
                if (behaviour.started && behaviour.gameObject.active) Call(behaviour, name, null);
        }

        static void Simulate()
        {
            var live = objects.Where(o => o.active).ToList();
            foreach (var body in live.Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null))
            {
                if (body.useGravity) body.velocity += Physics.gravity * FrameTime;
                body.position += body.velocity * FrameTime;
            }
            var boxes = live.Select(o => (box: o.GetComponent<BoxCollider>(), body: o.GetComponent<Rigidbody>() != null)).Where(b => b.box != null).ToList();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (!boxes[i].body && !boxes[j].body) continue;
                    GameObject a = boxes[i].box.gameObject, b = boxes[j].box.gameObject;
                    if (!Overlap(boxes[i].box, boxes[j].box)) touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
                        b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
                    }
                }
        }

        /// <summary>
        /// Boxes are tested axis-aligned, ignoring rotation and scale, and overlapping bodies are
        /// never pushed apart; Unity's box colliders turn with their transform and its collisions
        /// are resolved.
        /// </summary>
        static bool Overlap(BoxCollider boxA, BoxCollider boxB)
        {
            Vector3 centreA = boxA.transform.position + boxA.center, centreB = boxB.transform.position + boxB.center;
            return Math.Abs(centreA.x - centreB.x) * 2 < boxA.size.x + boxB.size.x
                && Math.Abs(centreA.y - centreB.y) * 2 < boxA.size.y + boxB.size.y
                && Math.Abs(centreA.z - centreB.z) * 2 < boxA.size.z + boxB.size.z;
        }

        static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is not GameObject gameObject) return;
            objects.Remove(gameObject);
            foreach (var component in gameObject.components) component.destroyed = true;
        }
    }
}

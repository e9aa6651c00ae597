// Stand-in for the Unity engine (not Unity itself): the art, sound, text and physics components
// that the game's scripts call, with Unity's names and meaning. Sound and text go to Engine.Out.
namespace UnityEngine
{
    public class Sprite : Object
    {
        internal Sprite()
        {
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// The width and height are dropped here; a Unity Texture2D keeps them as its size.
        /// </summary>
        public Texture2D(int width, int height)
        {
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
    }

    public class GUIText : Behaviour
    {
        public string text { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Engine.Out.WriteLine("play " + gameObject.name);
    }

    public enum ForceMode
    {
        Force,
        Acceleration,
        Impulse,
        VelocityChange
    }

    public class Rigidbody : Component
    {
        public bool useGravity { get; set; } = true;

        public float mass { get; set; } = 1;

        public Vector3 velocity { get; set; }

        public Vector3 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public void AddRelativeForce(Vector3 force, ForceMode mode)
        {
            float scale = mode switch
            {
                ForceMode.Force => Time.deltaTime / mass,
                ForceMode.Acceleration => Time.deltaTime,
                ForceMode.Impulse => 1 / mass,
                _ => 1
            };
            // The velocity changes at once, while Unity adds a force to the body at its next
            // physics step.
            velocity += transform.rotation * force * scale;
        }
    }

    public class BoxCollider : Component
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

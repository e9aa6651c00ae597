// The host's command loop: passes a person's typed input on to the scripts, one frame a command.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
    // Loads the scene and runs its first frame.
    public static void Start(int scene)
    {
        // Set before Load so that the scene number passed in is built through Scenes.Build.
        Engine.Loader = Scenes.Build;
        // The project's gravity: with it Force's shots for powers 10 to 70 land from x 18 to 47,
        // across the targets' x 20 to 49.
        Physics.gravity = new Vector3(0, -5, 0);
        Engine.Load(scene);
        Engine.Step();
    }

    public static void Handle(string line)
    {
        // Splits at the first space only, so a name may hold spaces: "click Main Camera" gives
        // "click" and "Main Camera".
        var words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click":
                Send(argument, "OnMouseDown");
                Send(argument, "OnMouseUp");
                break;
            case "press":
                Send(argument, "OnMouseDown");
                break;
            case "release":
                Send(argument, "OnMouseUp");
                break;
            case "swipe":
                // Screen.width and Screen.height are ints, so the centre rounds down: a 1025 by
                // 768 screen gives (512, 384).
                var centre = new Vector2(Screen.width / 2, Screen.height / 2);
                // Anything other than up, down or left, a misspelling included, swipes right;
                // every swipe moves 100 pixels.
                var step = argument switch { "up" => new Vector2(0, 100), "down" => new Vector2(0, -100), "left" => new Vector2(-100, 0), _ => new Vector2(100, 0) };
                Engine.Touch(TouchPhase.Began, centre);
                // The Step between the two phases puts Began and Ended in separate frames, so a
                // script that reads one touch phase per frame sees both; the swipe then lasts one
                // frame, which must stay under Swipe's maxSwipeTime.
                Engine.Step();
                Engine.Touch(TouchPhase.Ended, new Vector2(centre.x + step.x, centre.y + step.y));
                break;
            // Any other key name falls through to the help text.
            case "key" when argument == "escape":
                Engine.Press(KeyCode.Escape);
                break;
            case "wait":
                // Rounds the seconds to frames and runs one fewer, since the Step after the switch
                // makes the last one: 1 second at a frame time of 0.02 gives 50 frames, 49 of them
                // here. An empty or non-numeric argument makes float.Parse throw. The loop stops
                // early once the game quits.
                for (int frames = (int)Math.Round(float.Parse(argument) / Engine.FrameTime); frames > 1 && !Engine.HasQuit; frames--)
                    Engine.Step();
                break;
            case "show":
                Show();
                break;
            default:
                Engine.Out.WriteLine("commands: click|press|release NAME, swipe up|down|left|right, key escape, wait SECONDS, show");
                break;
        }
        // Every command, show and unknown ones included, advances one frame unless the game has
        // quit.
        if (!Engine.HasQuit) Engine.Step();
    }

    // The active object of that name, or else the copy of the prefab of that name.
    public static GameObject Find(string name) => GameObject.Find(name) ?? GameObject.Find(name + "(Clone)");

    static void Send(string name, string message)
    {
        var target = Find(name);
        // A missing target only prints "no NAME"; the frame still steps.
        if (target == null) Engine.Out.WriteLine("no " + name);
        else target.SendMessage(message);
    }

    static void Show()
    {
        // With no "Main Camera" the x prints as 0; it shows at most two decimals, so 3.456 prints
        // as 3.46.
        Engine.Out.WriteLine($"level {Application.loadedLevel}, camera x {GameObject.Find("Main Camera")?.transform.position.x ?? 0:0.##}");
        // Prefab templates are inactive, so only live objects and their copies are listed.
        foreach (var obj in Engine.Objects.Where(o => o.active))
        {
            var sprite = obj.GetComponent<SpriteRenderer>()?.sprite?.name;
            var text = obj.GetComponent<GUIText>()?.text;
            Engine.Out.WriteLine($"  {obj.name} [{obj.tag}] {obj.transform.position}{(sprite != null ? " sprite " + sprite : "")}{(text != null ? $" text \"{text}\"" : "")}");
        }
        foreach (var (position, image) in Engine.Draws)
            Engine.Out.WriteLine($"  draw {image.name} at ({position.x}, {position.y}) size ({position.width}, {position.height})");
    }
}

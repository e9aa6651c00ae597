// The scenes, built by the host in place of Unity's scene files: for each level the plainest set
// of objects that the scripts look up by name or tag or hold in public fields. Art is blank.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Prints the scene number, then picks the layout: 0 is the menu, 1 the range, 2 and 3 button
    /// screens, and every other number, negatives included, a flying level, where only 6 gets
    /// rockyFlying with Swipe and the rest get RockyFlying2 with Swipe3.
    /// </summary>
    public static void Build(int level)
    {
        Engine.Out.WriteLine("scene " + level);
        if (level == 0) Menu();
        else if (level == 1) Range();
        else if (level == 2) Buttons("retry", "back");
        else if (level == 3) Buttons("next", "retry", "back");
        else Flying(level == 6);
    }

    static GameObject Obj(string name, float x = 0, float y = 0, string tag = null, float z = 0)
    {
        // The tag falls back to the name, so scripts that search by tag find objects built without
        // one: the "StarPower" object is tagged "StarPower".
        var obj = new GameObject(name) { tag = tag ?? name };
        obj.transform.position = new Vector3(x, y, z);
        return obj;
    }

    // The size of a target sprite in units: the box of each ring and block of the range.
    const float TargetSize = 2;

    // A prefab: an inactive template that Instantiate copies; with a box collider when it is hit.
    static GameObject Prefab(string name, string tag = null, bool collider = false, float size = 1)
    {
        var obj = Obj(name, tag: tag);
        // Left inactive, so Host's show lists the copies and not the templates.
        obj.active = false;
        // The box is size by size by 1; TargetSize gives 2 by 2 by 1.
        if (collider) obj.AddComponent<BoxCollider>().size = new Vector3(size, size, 1);
        obj.AddComponent<SpriteRenderer>().sprite = Engine.Sprite(name);
        return obj;
    }

    /// <summary>
    /// Numbers from 1: Sprites("rocky", 2) gives rocky1 and rocky2.
    /// </summary>
    static Sprite[] Sprites(string name, int count) => Enumerable.Range(1, count).Select(i => Engine.Sprite(name + i)).ToArray();

    // Sets the numbered fields NAME1 to NAMEcount (with the given suffix) of a script.
    static void Numbered(object script, string name, string suffix, int count, Func<int, object> value)
    {
        // Each field name is built as name, number, suffix: "star", 3, "Prefab" gives star3Prefab.
        // value runs once per field, so every field gets its own object; a name with no such
        // public field leaves GetField returning null, and SetValue then throws.
        for (int i = 1; i <= count; i++) script.GetType().GetField(name + i + suffix).SetValue(script, value(i));
    }

    static GameObject Text(string name, float x, float y)
    {
        var obj = Obj(name, x, y);
        obj.AddComponent<GUIText>();
        return obj;
    }

    static void Menu()
    {
        var play = Obj("play", 0, -1).AddComponent<Power>();
        // The start button's pow holds the play button's Power component.
        Obj("start", 0, 1).AddComponent<MouseEvents>().pow = play;
        Obj("rate", -3, -3).AddComponent<Power>();
        Obj("stories", 3, -3).AddComponent<Power>();
        // Ads are a service that is not rebuilt: LoadAdds puts up a blank placeholder.
        Obj("adds").AddComponent<LoadAdds>().intstAdds = Prefab("ad");
    }

    static void Buttons(params string[] names)
    {
        // Buttons stack downward two units apart: y 1, -1 and -3 for three names.
        for (int i = 0; i < names.Length; i++) Obj(names[i], 0, 1 - 2 * i).AddComponent<Power>();
    }

    static void Range()
    {
        // Tagged MainCamera and placed at z -10; Host's show reads its x.
        Obj("Main Camera", tag: "MainCamera", z: -10);
        var cannon = Obj("cannon", -6, -2.5f);
        cannon.AddComponent<MoveWheel>();
        cannon.AddComponent<AimKids>();
        // Sits at the cannon's position and carries the same tag, "cannon".
        Obj("hunter", -6, -2.5f, "cannon").AddComponent<WeaponMove>().angle1 = 30;

        var rocky = Prefab("rocky", collider: true);
        rocky.AddComponent<Rigidbody>().useGravity = false;
        var force = rocky.AddComponent<Force>();
        force.framesPerSecond = 5;
        force.sprites_flying = Sprites("rocky", 2);
        force.rocky_win = Prefab("rocky_win");
        force.rocky_win_tub = Prefab("rocky_win_tub");
        force.rocky_fail = Prefab("rocky_fail");
        force.rocky_fire = Prefab("rocky_fire");
        force.rocky_smashP = Prefab("rocky_smash");
        var fire = Obj("fire", -7, -3.5f);
        fire.AddComponent<AudioSource>();
        fire.AddComponent<Fire>().rockyPrefab = rocky;
        Obj("view", 7, -3.5f).AddComponent<View>();
        Obj("dummyRocky", -4.5f, -3);
        Obj("smoke", -5.5f, -1.5f, z: 100);

        var target = Obj("Target").AddComponent<Target>();
        target.targetPrefab = Ring("target", "ring");
        // target1 keeps the plain "ring" tag; target2 to target5 get ring2 to ring5 and so
        // animate.
        Numbered(target, "target", "Prefab", 5, i => Ring("target" + i, i == 1 ? "ring" : "ring" + i));
        target.target1aPrefab = Ring("target1a", "ring");
        target.target2aPrefab = Ring("target2a", "ring2");
        // target6a reuses the ring5 tag, so it animates through target6a-1 to target6a-3.
        target.target6aPrefab = Ring("target6a", "ring5");
        target.target3aCubePrefab = Prefab("target3aCube", "fire_block", true, TargetSize);
        target.target4aCubePrefab = Prefab("target4aCube", "hurdle", true, TargetSize);

        var power = Obj("StarPower").AddComponent<StarPower>();
        Sprite on = Engine.Sprite("starOn"), off = Engine.Sprite("starOff");
        Numbered(power, "star", "Prefab", 7, i =>
        {
            // Names follow the power steps: i of 1 gives star10 and i of 7 gives star70. With no
            // tag given, the tag equals the name, which is what StarDown's FindWithTag and
            // OnMouseDown compare.
            var star = Prefab("star" + i * 10, collider: true);
            var down = star.AddComponent<StarDown>();
            // All seven stars share one on sprite and one off sprite.
            down.activeS = on;
            down.inActiveS = off;
            return star;
        });
        // Fills star1Prefab to star5Prefab with lifeStar1 to lifeStar5; the Half prefabs stay
        // empty.
        Numbered(Obj("Stars").AddComponent<Stars>(), "star", "Prefab", 5, i => Prefab("lifeStar" + i));

        var texts = new[] { "Power", "Angel", "Power_head", "Angel_Head", "score" };
        // Five labels run down the left edge at y 4, 3, 2, 1 and 0.
        for (int i = 0; i < texts.Length; i++) Text(texts[i], -7, 4 - i).AddComponent<MoveWheel>();
        Text("powerTxt", 4, -4.5f).AddComponent<powerTxt>();
        Text("AngelText", 6, -4.5f).AddComponent<AngelText>();
        Obj("BestScore").AddComponent<BestScore>().topP = Prefab("top");
        // Centred at x 100 and 300 wide, the ground spans x -50 to 250, with its top at y -3.
        Obj("ground", 100, -4, "cube").AddComponent<BoxCollider>().size = new Vector3(300, 2, 1);
    }

    // A target: ring2 to ring5 play their AnimationControll sprites once hit.
    static GameObject Ring(string name, string tag)
    {
        var ring = Prefab(name, tag, true, TargetSize);
        // Only the plain "ring" tag skips animation.
        if (tag == "ring") return ring;
        var animation = ring.AddComponent<AnimationControll>();
        animation.framesPerSecond = 5;
        // Frames are named with a dash: target3 gets target3-1 to target3-3.
        animation.sprites = Sprites(name + "-", 3);
        return ring;
    }

    static void Flying(bool free)
    {
        Obj("Main Camera", tag: "MainCamera", z: -10);
        // Named rocky-Flying but tagged "rocky".
        var rocky = Obj("rocky-Flying", 0, 0, "rocky");
        rocky.AddComponent<Rigidbody>().useGravity = false;
        rocky.AddComponent<BoxCollider>();
        rocky.AddComponent<SpriteRenderer>().sprite = Engine.Sprite("rocky");
        if (free)
        {
            rocky.AddComponent<AudioSource>();
            var flying = rocky.AddComponent<rockyFlying>();
            flying.sprites_flying = Sprites("flying", 4);
            flying.sprites_hit = Sprites("hit", 4);
            flying.targetPrefab = Prefab("hurdle", collider: true);
            flying.target1Prefab = Prefab("hurdle1", "hurdle", true);
            // The suffix is empty, so this fills balllonP1 to balllonP4, each balloon tagged
            // balloon.
            Numbered(flying, "balllonP", "", 4, i =>
            {
                var balloon = Prefab("balloon" + i, "balloon", true);
                balloon.AddComponent<Fruite>();
                return balloon;
            });
            // Swipe's constructor leaves maxSwipeTime at 0, which no swipe time is below, so it is
            // set here; Swipe3 sets its own.
            Obj("Swipe").AddComponent<Swipe>().maxSwipeTime = 0.5f;
        }
        else
        {
            var flying = rocky.AddComponent<RockyFlying2>();
            flying.targetPrefab = Prefab("hurdle", collider: true);
            // Each Red call builds a separate template, so target1Prefab and target3Prefab are two
            // objects, both named red.
            flying.target1Prefab = Red();
            flying.target2Prefab = Prefab("hurdle2", "hurdle", true);
            flying.target3Prefab = Red();
            Numbered(flying, "balllonP", "", 6, i =>
            {
                var balloon = Prefab("balloon" + i, "balloon", true);
                balloon.AddComponent<AudioSource>();
                // Each balloon's sprite list holds a single frame.
                balloon.AddComponent<Balloon>().sprites_flying = new[] { Engine.Sprite("popped") };
                return balloon;
            });
            // Fills lifeP1 to lifeP5, all tagged life.
            Numbered(flying, "lifeP", "", 5, i => Prefab("life" + i, "life", true));
            flying.monsterP = Prefab("monster", collider: true);
            // The monster template cycles monster1 to monster3 with framesPerSecond 5.
            var monster = flying.monsterP.AddComponent<RockyAnim>();
            monster.framesPerSecond = 5;
            monster.sprites_flying = Sprites("monster", 3);
            Obj("Swipe3").AddComponent<Swipe3>();
        }
        Numbered(Obj("LiveJet").AddComponent<LiveJet>(), "star", "Prefab", 5, i => Prefab("lifeStar" + i));
        var tags = new[] { "score", "left", "remainder2", "distance" };
        for (int i = 0; i < tags.Length; i++)
        {
            // Four labels run along the top at x -7, -3, 1 and 5, each carrying Score and
            // ProgressBar.
            var text = Text(tags[i], -7 + 4 * i, 4.5f);
            text.AddComponent<Score>();
            var bar = text.AddComponent<ProgressBar>();
            // The 1 by 1 textures are named, so a draw line in Host's show names the bar it drew.
            bar.progressBarEmpty = new Texture2D(1, 1) { name = "barEmpty" };
            bar.progressBarFull = new Texture2D(1, 1) { name = "barFull" };
        }
        var audio = Obj("Audio").AddComponent<Audio>();
        audio.hurtSound = Obj("hurtSound").AddComponent<AudioSource>();
        audio.sunSound = Obj("sunSound").AddComponent<AudioSource>();
        audio.lifeSound = Obj("lifeSound").AddComponent<AudioSource>();
        Obj("background", z: 10).AddComponent<backgrounds>();
        Obj("rocky_up", 7, 3).AddComponent<Power>();
        Obj("rocky_down", 7, -3).AddComponent<Power>();
        Obj("BestScore").AddComponent<BestScore>().topP = Prefab("top");
        // The sky's follow target is the rocky's transform, not its GameObject.
        Obj("sky", z: 20).AddComponent<SmoothFollow2D>().target = rocky.transform;
    }

    // A red obstacle: it plays its own sound when the rocky touches it.
    static GameObject Red()
    {
        var red = Prefab("red", collider: true);
        red.AddComponent<AudioSource>();
        red.AddComponent<Audio>();
        return red;
    }
}

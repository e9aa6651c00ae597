using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share statics, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static StringWriter Output;

    // The first value of every static of the scripts and of the stand-in, read before any frame.
    static readonly (FieldInfo field, object value)[] firstValues = new[] { typeof(Power), typeof(Engine) }
        .SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    // Starts a scene as a fresh run of the game would (saved PlayerPrefs aside): the statics back
    // to their first values, then the host loads the scene and runs its first frame.
    public static void Start(int scene, int level = 0)
    {
        foreach (var (field, value) in firstValues) field.SetValue(null, value);
        Engine.Out = Output = new StringWriter();
        Power.level = level;
        Host.Start(scene);
    }

    public static void Run(params string[] lines)
    {
        foreach (var line in lines) Host.Handle(line);
    }

    public static GameObject Find(string name) => Host.Find(name);

    public static string Sprite(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;

    public static string Text(string name) => Find(name).GetComponent<GUIText>().text;
}

using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes as a player would, through its own commands.</summary>
public static class Play
{
    static StringWriter output = new StringWriter();

    // The game's static fields as a fresh start has them.
    static readonly (FieldInfo field, object value)[] firstStatics = typeof(Controller).Assembly.GetTypes()
        .Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => { RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic); })
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    static Play() => Scenes.Register();

    /// <summary>A first start of the game, with nothing saved.</summary>
    public static void NewPlayer(string scene)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        Restart(scene);
    }

    /// <summary>Ends the game and starts it again at the scene: only what was saved remains.</summary>
    public static void Restart(string scene)
    {
        foreach (var (field, value) in firstStatics) field.SetValue(null, value);
        AudioListener.volume = 1f;
        output = new StringWriter();
        Engine.Out = output;
        Engine.Start(scene);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public static string Do(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string command in commands) Player.Run(command);
        return output.ToString().Substring(start);
    }

    /// <summary>Loads a duel level, taps through the rival's chat and waits for the dress-up.</summary>
    public static void DressUp(string level, bool newPlayer = true)
    {
        if (newPlayer) NewPlayer(level); else Restart(level);
        Do("wait 1.1", "tap chatBd", "tap chatBd", "tap chatBd", "tap chatBd", "tap chatBd", "wait 6.1");
    }

    public static string Scene => SceneManager.GetActiveScene().name;
    public static bool Shown(string path) => GameObject.Find(path) != null;
    public static string Text(string path) => GameObject.Find(path).GetComponent<TextMeshProUGUI>().text;
}

using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes as a player would, through its own commands.</summary>
public static class Play
{
    static StringWriter output = new StringWriter();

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
        foreach (var type in typeof(Controller).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
        {
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                field.SetValue(null, null);
            type.TypeInitializer?.Invoke(null, null);
        }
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

    public static string Scene => SceneManager.GetActiveScene().name;
    public static bool Shown(string path) => GameObject.Find(path) != null;
    public static string Text(string path) => GameObject.Find(path).GetComponent<TextMeshProUGUI>().text;
}

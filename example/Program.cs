using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part: starts at the scene Menu (or the one named) and reads one command a
/// line from standard input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.Start(args.Length > 0 ? args[0] : "Menu");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Player.Run(line);
        }
    }
}

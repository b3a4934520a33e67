// The start: plays Unity's part for the game. It registers the scenes, loads the first one ("Logo", or the one
// named as the argument) and reads typed commands, one a line, until "exit" or the end of input.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.LoadScene(args.Length > 0 ? args[0] : "Logo");
        Console.WriteLine(Commands.Usage);
        string line;
        while ((line = Console.ReadLine()) != null && Commands.Run(line)) { }
    }
}

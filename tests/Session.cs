using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host's scenes on a fresh engine, as the start command does, and keeps what they print.</summary>
public class Session
{
    public readonly StringWriter Printed = new StringWriter();

    public Session(string scene, int seed = 1, string prefs = null)
    {
        Engine.Reset(prefs ?? Path.GetTempFileName(), seed);
        Engine.Output = Printed;
        Scenes.Register();
        Engine.LoadScene(scene);
    }

    public Session Do(params string[] commands)
    {
        foreach (string command in commands) Commands.Run(command);
        return this;
    }

    public string Text => Printed.ToString();
}

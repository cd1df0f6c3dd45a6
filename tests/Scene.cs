using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test: fresh PlayerPrefs in a temporary folder, the program started, its output kept.</summary>
public abstract class Scene : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Scene()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
    }

    protected string Output => output.ToString();

    /// <summary>Types lines as a player would, from the program's start when it has not started yet.</summary>
    protected bool Type(params string[] lines)
    {
        if (!started) Start();
        return lines.Select(Host.Run).ToList().Last();
    }

    bool started;

    protected void Start()
    {
        started = true;
        Host.Start();
    }

    protected static GameObject Obj(string name) => SceneManager.Objects.First(o => string.Equals(o.name, name, StringComparison.OrdinalIgnoreCase));

    protected static T Get<T>(string name) where T : Component => Obj(name).GetComponent<T>();

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(Application.persistentDataPath, true);
    }
}

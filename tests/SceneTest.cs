using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The singletons are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the example's main scene for each test; Start() activates it and runs its first frame.
/// </summary>
public abstract class SceneTest
{
    protected MainScene scene = MainScene.Build();

    protected void Start()
    {
        scene.Run();
    }

    protected DataManager Data { get { return gameManager.Instance._dataManager; } }
    protected UIManagerForMainScene Main { get { return UIManagerForMainScene.Instance; } }

    protected bool Active(string name)
    {
        return scene.Find(name).activeInHierarchy;
    }

    /// <summary>The digits a DspNumNGUI display shows.</summary>
    protected static string Digits(Transform t)
    {
        return string.Concat(Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => c.gameObject.activeSelf).Select(c => c.gameObject.name));
    }

    /// <summary>What the scripts write to the console while action runs.</summary>
    protected static string Console(Action action)
    {
        TextWriter old = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            System.Console.SetOut(old);
        }
        return output.ToString();
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Engine state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh engine with play/'s levels, in its own working directory (the game
/// reads and writes savedata.dat there), with the console captured.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string home = Directory.GetCurrentDirectory();
    readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();
    float mouseX, mouseY;

    protected GameTest()
    {
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
        Console.SetOut(output);
        Engine.Reset();
        Levels.Register();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.SetCurrentDirectory(home);
        Directory.Delete(dir, true);
    }

    protected void Run(int frames, params string[] keys)
    {
        for (int i = 0; i < frames; i++)
        {
            Input.Feed(mouseX, mouseY, keys);
            Engine.Frame();
        }
    }

    /// <summary>Runs frames until the condition holds, at most the given number.</summary>
    protected void RunUntil(Func<bool> done, int most = 2000, params string[] keys)
    {
        for (int i = 0; i < most && !done(); i++)
            Run(1, keys);
        Assert.True(done());
    }

    /// <summary>Moves the mouse (pixels from the top left) for the frames that follow.</summary>
    protected void Mouse(float x, float y)
    {
        mouseX = x;
        mouseY = y;
    }

    protected void Click(float x, float y)
    {
        Mouse(x, y);
        Run(1, "mouse 0");
        Run(1);
    }

    /// <summary>The mouse over a point of the world, as the main camera shows it.</summary>
    protected void MouseOn(Vector3 world)
    {
        Vector3 p = Camera.main.WorldToScreenPoint(world);
        Mouse(p.x, Screen.height - p.y);
    }

    protected void StartGame()
    {
        Engine.Load(Levels.Game);
        Run(1);
    }

    protected static GameObject Player => GameObject.FindWithTag("Player");
    protected static NewAmufa Amufa => (NewAmufa)Player.GetComponent(typeof(NewAmufa));
    protected static Skill Skill => (Skill)Player.GetComponent(typeof(Skill));
    protected static IEnumerable<GameObject> Named(string name) => Engine.objects.Where(o => o.name == name);
    protected static bool Drawn(string text) => Engine.drawn.Any(d => d.text == text);

    protected static GameObject Drop(GameObject prefab, Vector3 at) => (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);

    /// <summary>Lets the next tomatoes fall straight onto the player and waits for the hit.</summary>
    protected void DieByTomato()
    {
        Amufa.tmtSpawnRange = 0;
        RunUntil(() => !Player.renderer.enabled);
    }
}

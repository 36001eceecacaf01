using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game as the engine would: loads the scene named on the command line (IntroScene when
/// none), runs the frame loop for the game time given (10 seconds when none), follows each scene
/// load the game makes, and prints the game's log. A touch on the screen is given at each of the
/// game times that follow.
/// Usage: Example [scene] [seconds] [touch times…]
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string scene = args.Length > 0 ? args[0] : "IntroScene";
        float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 10f;

        SceneTable.Register();
        SceneManager.sceneLoaded += (loaded, mode) =>
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0:0.00}s] scene {1} loaded", Time.time, loaded.name));

        SceneManager.LoadScene(scene);
        for (int i = 2; i < args.Length && !Application.quitRequested; i++)
        {
            EngineLoop.RunUntil(() => Application.quitRequested, float.Parse(args[i], CultureInfo.InvariantCulture) - Time.time);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0:0.00}s] touch", Time.time));
            Input.Press(KeyCode.Mouse0);
            EngineLoop.Step();
            Input.Release(KeyCode.Mouse0);
        }
        EngineLoop.RunUntil(() => Application.quitRequested, seconds - Time.time);
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0:0.00}s] stopped in {1}", Time.time, SceneManager.GetActiveScene().name));
        return 0;
    }
}

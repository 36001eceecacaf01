using System;
using UnityEngine;

/// <summary>
/// What each scene holds, as its scene file would: the game's scene class and the scene-wide
/// objects beside it. Only scenes whose class exists are listed; any other scene loads empty.
/// </summary>
public static class SceneTable
{
    public static void Register()
    {
        EngineLoop.Scenes["IntroScene"] = new Type[] { typeof(IntroScene) };
    }
}

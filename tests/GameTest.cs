using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static loop, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh engine with the start's scene table and saved data of its own.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        EngineLoop.Reset();
        SceneTable.Register();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "downhill-tests", Guid.NewGuid().ToString("N"));
    }

    public virtual void Dispose()
    {
        EngineLoop.Reset();
        if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
    }
}

using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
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
        GlobalDataManager.GetInstance().Set_CharacterEnum = KEY_CHARACTER_LIST.KEY_CHARACTER_STEVE;
        Restart();
    }

    /// <summary>The saved data read again as a new run of the game reads it (ItemDB reads once per run).</summary>
    protected static void Restart()
    {
        typeof(ItemDB).GetField("isLoaded", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        ItemDB.Set_Load();
    }

    /// <summary>A new player's data, as the first scene that needs it makes it.</summary>
    protected static CharacterDB NewPlayer()
    {
        ItemDB.Init_CharBasicDataInsert();
        return ItemDB.Get_CharacterDB();
    }

    /// <summary>Loads a scene by name and runs its first frames (Awake, Start); its script of type T.</summary>
    protected static T Open<T>(string scene) where T : UnityEngine.Object
    {
        SceneManager.LoadScene(scene);
        EngineLoop.Step();
        EngineLoop.Step();
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    /// <summary>A script's field by name (private or inherited), as its scene file sets it.</summary>
    protected static T Field<T>(object owner, string name)
    {
        return (T)Find(owner, name).GetValue(owner);
    }

    protected static void Set(object owner, string name, object value)
    {
        Find(owner, name).SetValue(owner, value);
    }

    static FieldInfo Find(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (f != null) return f;
        }
        throw new ArgumentException(owner.GetType().Name + " has no field " + name);
    }

    public virtual void Dispose()
    {
        EngineLoop.Reset();
        if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
    }
}

using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh in the engine stand-in: the first scene's savepoint, which keeps
// itself across scenes, a 1080x1920 screen and a save folder of its own.
public abstract class GameTest : IDisposable
{
    protected readonly savepoint save;

    protected GameTest()
    {
        Screen.width = 1080;
        Screen.height = 1920;
        Application.persistentDataPath = Directory.CreateTempSubdirectory("tank-test").FullName;
        Host.Reset("splash");
        save = add<savepoint>("savepoint");
        frames(1);
    }

    public void Dispose()
    {
        Directory.Delete(Application.persistentDataPath, true);
    }

    protected static string scene => SceneManager.GetActiveScene().name;

    protected static T add<T>(string name = "object", string tag = "Untagged") where T : Component, new()
    {
        return new GameObject(name) { tag = tag }.AddComponent<T>();
    }

    // An object that physics and the scripts can touch: a collider, a renderer and a sound.
    protected static GameObject solid(string name, string tag = "Untagged")
    {
        GameObject gameObject = add<SpriteRenderer>(name, tag).gameObject;
        gameObject.AddComponent<Collider2D>();
        gameObject.AddComponent<AudioSource>();
        return gameObject;
    }

    protected static void frames(int count)
    {
        for (int i = 0; i < count; i++) Host.RunFrame();
    }

    // Fields and methods that a scene's inspector or button reaches, by name.
    protected static object call(object target, string method, params object[] arguments)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
    }

    protected static object field(object target, string name)
    {
        return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }

    protected static void set(object target, string name, object value)
    {
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    protected static string saved(string file)
    {
        return File.ReadAllText(Path.Combine(Application.persistentDataPath, file));
    }
}

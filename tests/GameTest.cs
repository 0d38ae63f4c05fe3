using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in and the game hold static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a cleared engine, with a 16:9 screen, an English device held flat, and
/// builds its scenes through the example's scene building.
/// </summary>
public abstract class GameTest
{
    static GameTest()
    {
        Scenes.Register();
    }

    protected GameTest()
    {
        Host.Reset();
        Screen.width = 1136;
        Screen.height = 640;
        Input.acceleration = Vector3.zero;
        Application.systemLanguage = SystemLanguage.English;
        Application.targetFrameRate = -1;
        LanguageManager.Instance.SetLanguage(GameLanguages.English);
    }

    /// <summary>The scene loads at the end of the first frame; Awake and Start run in the second.</summary>
    protected static void Open(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
        Host.Frames(2);
    }

    /// <summary>Opens the scene and waits for the camera's fade-in, which cancels any fade-out.</summary>
    protected static void Load(string sceneName)
    {
        Open(sceneName);
        Run(0.3f);
    }

    protected static void Run(float seconds)
    {
        Host.Frames((int)Math.Ceiling(seconds / Host.Step - 1e-3));
    }

    protected static void RunUntil(Func<bool> condition)
    {
        for (int frame = 0; frame < 200 && !condition(); frame++) Host.Frame();
    }

    protected static void RunUntilScene(string sceneName)
    {
        RunUntil(() => Scene() == sceneName);
        Assert.Equal(sceneName, Scene());
    }

    protected static string Scene()
    {
        return SceneManager.GetActiveScene().name;
    }

    protected static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectsOfType<T>().First();
    }

    protected static string[] Heard()
    {
        return AudioSource.heard.Select(clip => clip.name).ToArray();
    }

    protected static string SpriteOf(Component character)
    {
        return character.GetComponent<SpriteRenderer>().sprite.name;
    }

    protected static AudioSource Music()
    {
        return SoundManager.instance.GetComponent<AudioSource>();
    }

    protected static int Health(Players character)
    {
        RenePlayer rene = character as RenePlayer;
        return rene != null ? rene.health : Private<int>(character, "health");
    }

    /// <summary>Reads a private field, such as a friend's health, that only the scene's inspector shows.</summary>
    protected static T Private<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }
}

// The start, doing the engine's part: it opens the level menu, plays level 1 on a route a player
// would take (tilting the device, reporting the contacts it makes), and returns to the menu,
// printing what the game's own objects report.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    static int soundsPrinted;
    static AudioClip musicPrinted;

    public static void Main()
    {
        Screen.width = 1136;
        Screen.height = 640;
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("Scene loaded: " + scene.name);
        Scenes.Register();

        SceneManager.LoadScene("LevelMenu");
        Run(20);
        Find<LevelMenuController>().LoadLevel("Level1");
        RunUntil("Level1");
        Run(20);

        RenePlayer rene = Find<RenePlayer>();
        GameObject goal = Find<Zielkleeblatt>().gameObject;
        Input.acceleration = new Vector3(0.5f, 0.2f, 0);
        Run(50);
        Console.WriteLine("Rene rolls with the tilt to " + rene.transform.position);

        Touch(rene.gameObject, Find<Ameise>().gameObject);
        Touch(rene.gameObject, Find<Suzy>().gameObject);
        Touch(rene.gameObject, Find<BumblePete>().gameObject);
        foreach (Kleeblatt clover in UnityEngine.Object.FindObjectsOfType<Kleeblatt>().Take(2)) Touch(rene.gameObject, clover.gameObject);
        Run(30);
        Console.WriteLine("Clovers left in the level: " + UnityEngine.Object.FindObjectsOfType<Kleeblatt>().Length);

        Touch(Find<Suzy>().gameObject, goal);
        Touch(Find<BumblePete>().gameObject, goal);
        Console.WriteLine("Friends saved: " + CurrentLevel.GetSavedFriendsCount() + " of " + CurrentLevel.GetFriendsCount());
        Run(60);
        Touch(rene.gameObject, goal);
        RunUntil("LevelWonMenu");
        Console.WriteLine("Clovers: " + CurrentLevel.GetKleeblattScore() + ", friends: " + CurrentLevel.GetFriendsScore()
            + ", health: " + CurrentLevel.GetHealthScore() + ", time: " + CurrentLevel.GetElapsedTime());

        SceneManager.LoadScene("LevelMenu");
        Run(2);
        foreach (CheckLevelStatus button in UnityEngine.Object.FindObjectsOfType<CheckLevelStatus>())
        {
            Console.WriteLine("Level " + button.level + ": " + GamePreferences.GetLevelStatus(button.level)
                + ", sprite " + button.GetComponent<UnityEngine.UI.Button>().image.overrideSprite.name);
        }
    }

    static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectsOfType<T>().First();
    }

    static void Touch(GameObject a, GameObject b)
    {
        Host.Touch(a, b);
        RenePlayer rene = Find<RenePlayer>();
        Console.WriteLine(a.name + " touches " + b.name + "; Rene's health: " + rene.health);
        PrintSounds();
    }

    static void RunUntil(string sceneName)
    {
        for (int frame = 0; frame < 500 && SceneManager.GetActiveScene().name != sceneName; frame++) Run(1);
    }

    /// <summary>Runs frames; a clover whose animator is told IsCollected plays "Collected", as its controller would.</summary>
    static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            foreach (Animator clover in UnityEngine.Object.FindObjectsOfType<Kleeblatt>().Select(k => k.GetComponent<Animator>()))
            {
                if (clover.GetBool("IsCollected")) clover.Play("Collected");
            }
            Host.Frame();
            PrintSounds();
        }
    }

    static void PrintSounds()
    {
        foreach (AudioClip clip in AudioSource.heard.Skip(soundsPrinted)) Console.WriteLine("Sound: " + clip.name);
        soundsPrinted = AudioSource.heard.Count;
        AudioSource music = SoundManager.instance == null ? null : SoundManager.instance.GetComponent<AudioSource>();
        if (music != null && music.isPlaying && music.clip != musicPrinted)
        {
            musicPrinted = music.clip;
            Console.WriteLine("Music: " + music.clip.name);
        }
    }
}

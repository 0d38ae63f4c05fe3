// The engine's part, not the game's: builds each scene's objects from the game's own classes and
// fills their fields, as the engine does from a scene file. Art is blank: sprites and clips only
// carry names.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
    }

    /// <summary>The menus that hold no script (LevelWonMenu, LevelLostMenu, MainMenu…) stay empty.</summary>
    public static void Build(string sceneName)
    {
        switch (sceneName)
        {
            case "LevelMenu":
                CameraAndSound();
                BuildLevelMenu();
                break;
            case "Level1":
                BuildLevel1(CameraAndSound());
                break;
            case "GameWonMenu":
                CameraAndSound();
                Make("GameFinished").AddComponent<GameFinished>();
                break;
        }
    }

    static GameObject CameraAndSound()
    {
        GameObject soundObject = Make("SoundManager");
        soundObject.AddComponent<AudioSource>();
        SoundManager sound = soundObject.AddComponent<SoundManager>();
        sound.soundFxArray = System.Enum.GetNames(typeof(SoundFxFile)).Select(Named<AudioClip>).ToArray();
        sound.musicArray = System.Enum.GetNames(typeof(MusicFile)).Select(Named<AudioClip>).ToArray();

        GameObject canvas = Make("LoadSceneCanvas");
        canvas.SetActive(false);
        GameObject camera = Make("Main Camera", "MainCamera");
        CameraVignette vignette = camera.AddComponent<CameraVignette>();
        vignette.vignetteShader = Shader.Find("Hidden/Vignetting");
        vignette.separableBlurShader = Shader.Find("Hidden/SeparableBlur");
        vignette.chromAberrationShader = Shader.Find("Hidden/ChromaticAberration");
        vignette.loadSceneCanvas = canvas.AddComponent<Canvas>();
        vignette.loadingText = Make("LoadingText").AddComponent<Text>();
        return camera;
    }

    static void BuildLevelMenu()
    {
        Make("LevelMenuController").AddComponent<LevelMenuController>();
        GameObject rene = Make("MenuRene");
        GameObject content = Make("Content");
        for (int level = 1; level <= 3; level++)
        {
            GameObject button = Make("Level" + level);
            button.AddComponent<RectTransform>().position = new Vector3(10 * level, 0, 0);
            button.AddComponent<Image>();
            button.AddComponent<Button>();
            CheckLevelStatus status = button.AddComponent<CheckLevelStatus>();
            status.level = level;
            status.images = System.Enum.GetNames(typeof(LevelStatus)).Select(Named<Sprite>).ToArray();
            status.rene = rene;
            status.content = content;
        }
    }

    static void BuildLevel1(GameObject camera)
    {
        LevelController controller = Make("LevelController").AddComponent<LevelController>();
        controller.level = 1;
        controller.friendsCount = 2;

        RenePlayer rene = Character<RenePlayer>("Rene-Player", "Rene", 0, 6);
        rene.levelController = controller.gameObject;
        rene.herz1 = Heart(1);
        rene.herz2 = Heart(2);
        rene.herz3 = Heart(3);
        Suzy suzy = Character<Suzy>("Suzy", "Suzy", 4, 3);
        BumblePete pete = Character<BumblePete>("BumblePete", "BumblePete", 8, 3);

        for (int i = 1; i <= 3; i++)
        {
            GameObject clover = Trigger("Kleeblatt" + i, 2 + 4 * i);
            clover.AddComponent<Animator>();
            clover.AddComponent<Kleeblatt>();
        }
        GameObject ameise = Trigger("Ameise", 6);
        ameise.AddComponent<Animator>();
        ameise.AddComponent<Ameise>().moveType = 1;
        Solid("Frosch", 12).AddComponent<Frosch>();
        Solid("Dornen", 14).tag = "Dornen";
        Solid("Fliegenpilz", 16).AddComponent<Fliegenpilz>();
        Trigger("Strudel", 18).AddComponent<Strudel>();

        LostFriendsTrigger lost = Trigger("LostFriendsTrigger", 20).AddComponent<LostFriendsTrigger>();
        lost.suzy = suzy.gameObject;
        lost.pete = pete.gameObject;

        Zielkleeblatt goal = Trigger("Zielkleeblatt", 24).AddComponent<Zielkleeblatt>();
        goal.renePlayer = rene.gameObject;
        goal.suzyPlayer = suzy.gameObject;
        goal.petePlayer = pete.gameObject;

        Make("PlayerLostController").AddComponent<PlayerLostController>();

        CameraFollow follow = camera.AddComponent<CameraFollow>();
        follow.rene = rene.transform;
        follow.bg01 = Make("Background01");
        follow.bg02 = Make("Background02");
    }

    /// <summary>A rolling character: body, sprite, animation, collider, and its script's sprites.</summary>
    public static T Character<T>(string name, string tag, float x, int spriteCount) where T : Players
    {
        GameObject go = Solid(name, x);
        go.tag = tag;
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Animation>();
        T script = go.AddComponent<T>();
        typeof(T).GetField("playerSprites").SetValue(script,
            Enumerable.Range(0, spriteCount).Select(i => Named<Sprite>(name + "_" + i)).ToArray());
        return script;
    }

    static GameObject Heart(int number)
    {
        GameObject heart = Make("Herz" + number);
        heart.SetActive(false);
        return heart;
    }

    public static GameObject Solid(string name, float x)
    {
        GameObject go = Make(name);
        go.transform.position = new Vector3(x, 0, 0);
        go.AddComponent<PolygonCollider2D>();
        return go;
    }

    public static GameObject Trigger(string name, float x)
    {
        GameObject go = Solid(name, x);
        go.GetComponent<Collider2D>().isTrigger = true;
        return go;
    }

    static T Named<T>(string name) where T : Object, new()
    {
        return new T { name = name };
    }

    static GameObject Make(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }
}

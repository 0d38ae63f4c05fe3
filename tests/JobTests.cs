using System;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test a job, through the game's classes as its scenes join them.</summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Last played is set to 5 first, so reading 1 afterwards shows that the level wrote its own
    /// number on start. Open rather than Load leaves the fade-in still running for the first check,
    /// and the later 0.3 seconds let it reach zero intensity.
    /// </summary>
    [Fact]
    public void LevelStartSavesTheLevelFadesInAndPlaysTheGameMusic()
    {
        GamePreferences.SetLastPlayedLevel(5);
        Open("Level1");
        CameraVignette vignette = Find<CameraVignette>();
        Assert.Equal(1, GamePreferences.GetLastPlayedLevel());
        Assert.True(vignette.fadeIn);
        Run(0.3f);
        Assert.Equal(0f, vignette.intensity);
        Assert.Equal("GamePlay01", Music().clip.name);
        Assert.True(Music().isPlaying && Music().loop);
    }

    [Fact]
    public void TiltMovesTheHeroAndAFriendOnlyOnceTheHeroTouchedIt()
    {
        Load("Level1");
        RenePlayer rene = Find<RenePlayer>();
        BumblePete pete = Find<BumblePete>();
        Vector3 peteStart = pete.transform.position;
        // A tilt of (1, 0.5) is expected to move the hero right and up, while a friend the hero
        // has not touched stays where the scene put it. After the touch, the same tilt moves the
        // friend too and its greeting is heard.
        Input.acceleration = new Vector3(1f, 0.5f, 0);
        Run(0.5f);
        Assert.True(rene.transform.position.x > 0 && rene.transform.position.y > 0);
        Assert.Equal(peteStart, pete.transform.position);

        Host.Touch(rene.gameObject, pete.gameObject);
        Run(0.5f);
        Assert.Contains("BumblePete_HeyHey", Heard());
        Assert.True(pete.transform.position.x > peteStart.x);
    }

    /// <summary>
    /// Each row gives the hazard component, whether its collider is a trigger or solid, the health
    /// it takes and the cry it plays. A 20-point hit leaves the hero at 80 with sprite 1; a
    /// 15-point hit leaves 85 with sprite 0.
    /// </summary>
    [Theory]
    [InlineData(typeof(Ameise), true, 15, "Ameise_Grrrr")]
    [InlineData(typeof(Hornisse), true, 15, "Hornisse_Pissed")]
    [InlineData(typeof(Fischy), true, 15, "Fischy_Knurren")]
    [InlineData(typeof(Spinne), true, 15, "Spinne_Bellen")]
    [InlineData(typeof(Fleischy), true, 20, "Fleischy_HangHang")]
    [InlineData(typeof(Frosch), false, 15, "Frosch_Pissed")]
    [InlineData(typeof(FroschZunge), false, 15, "Frosch_Pissed")]
    public void HazardsHurtTheHeroByTheirAmount(Type hazardType, bool trigger, int amount, string sound)
    {
        Load("Level1");
        GameObject hazard = trigger ? Scenes.Trigger("Hazard", 30) : Scenes.Solid("Hazard", 30);
        hazard.AddComponent<Animator>();
        // The hazard type comes from the row, so the generic AddComponent is built for it by
        // reflection, after the Animator is already on the object.
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(hazardType).Invoke(hazard, null);
        Host.Frame();
        RenePlayer rene = Find<RenePlayer>();

        Host.Touch(rene.gameObject, hazard);
        Assert.Equal(100 - amount, rene.health);
        Assert.Equal(rene.playerSprites[amount > 15 ? 1 : 0], rene.GetComponent<SpriteRenderer>().sprite);
        // Ordering by name != "Rene_Aua" puts the hero's cry first, since false sorts before true,
        // so the check does not depend on which of the two sounds played first.
        Assert.Equal(new[] { "Rene_Aua", sound }, Heard().OrderBy(name => name != "Rene_Aua"));
    }

    [Fact]
    public void ThornsHurtEachCharacter()
    {
        Load("Level1");
        GameObject thorns = GameObject.FindGameObjectWithTag("Dornen");
        // Five characters are built beside the scene's three, so all eight kinds touch the same
        // thorns. Each must drop from 100 to 90, show its first sprite and cry, in touch order.
        Players[] characters =
        {
            Find<RenePlayer>(), Find<Suzy>(), Find<BumblePete>(),
            Scenes.Character<HubertFly>("Hubert", "HubertFly", 30, 4),
            Scenes.Character<ButterflyPenny>("Penny", "ButterflyPenny", 32, 4),
            Scenes.Character<TinyTina>("Tina", "TinyTina", 34, 4),
            Scenes.Character<BettyBee>("Betty", "BettyBee", 36, 4),
            Scenes.Character<StinkySteve>("Steve", "StinkySteve", 38, 4),
        };
        Host.Frame();
        foreach (Players character in characters) Host.Touch(character.gameObject, thorns);

        Assert.All(characters, c => Assert.Equal(90, Health(c)));
        Assert.All(characters, c => Assert.EndsWith("_0", SpriteOf(c)));
        Assert.Equal(new[] { "Rene_Aua", "Suzy_Aua", "BumblePete_Aua", "Hubert_Aua", "Penny_Aua", "TinyTina_Aua", "Betty_Aua", "Steve_Aua" }, Heard());
    }

    [Fact]
    public void TheFrogPlaysItsTongueSoundsWhenItsFlagsAreSet()
    {
        Load("Level1");
        Frosch frog = Find<Frosch>();
        // The first flag is held for one frame and then swapped for the second. After 1.1 seconds,
        // each tongue sound is expected exactly once, in that order.
        frog.playSound1 = true;
        Host.Frame();
        frog.playSound1 = false;
        frog.playSound2 = true;
        Run(1.1f);
        Assert.Equal(new[] { "Frosch_Zunge_1", "Frosch_Zunge_2" }, Heard());
    }

    [Fact]
    public void ThePoisonMushroomMakesTheHeroSickForThreeSeconds()
    {
        // The mushroom takes 5 health, shows sprite 5 and sets the hero spinning. The sprite must
        // hold at 2.9 seconds and be back to sprite 0 by 3.1, bracketing a three-second sickness.
        Load("Level1");
        RenePlayer rene = Find<RenePlayer>();
        Host.Touch(rene.gameObject, Find<Fliegenpilz>().gameObject);
        Assert.Equal(95, rene.health);
        Assert.Equal("Rene-Player_5", SpriteOf(rene));
        Assert.True(rene.GetComponent<Rigidbody2D>().angularVelocity > 0);
        Assert.Equal(new[] { "Rene_Schlecht_1" }, Heard());
        Run(2.9f);
        Assert.Equal("Rene-Player_5", SpriteOf(rene));
        Run(0.2f);
        Assert.Equal("Rene-Player_0", SpriteOf(rene));
    }

    [Fact]
    public void TheWhirlpoolSpinsACharacterAndPlaysItsCry()
    {
        Load("Level1");
        Suzy suzy = Find<Suzy>();
        Host.Touch(suzy.gameObject, Find<Strudel>().gameObject);
        Assert.True(suzy.GetComponent<Rigidbody2D>().angularVelocity > 0);
        Assert.Equal(new[] { "Suzy_Uiii" }, Heard());
    }

    [Fact]
    public void SuzyHealsTheHeroAndShowsTheHeartsInTurn()
    {
        Load("Level1");
        RenePlayer rene = Find<RenePlayer>();
        // The hero is hurt by 10 first so the heal back to 100 can be seen. The three hearts then
        // light one at a time, moving on every 0.4 seconds, and are all off after the third step.
        rene.DecreaseHealth(10);
        Host.Touch(rene.gameObject, Find<Suzy>().gameObject);
        Assert.Equal(100, rene.health);
        Assert.Contains("Rene_Trifft_Suzy", Heard());
        Func<bool[]> hearts = () => new[] { rene.herz1.activeSelf, rene.herz2.activeSelf, rene.herz3.activeSelf };
        Assert.Equal(new[] { true, false, false }, hearts());
        Run(0.4f);
        Assert.Equal(new[] { false, true, false }, hearts());
        Run(0.4f);
        Assert.Equal(new[] { false, false, true }, hearts());
        Run(0.4f);
        Assert.Equal(new[] { false, false, false }, hearts());
    }

    [Fact]
    public void ACloverIsCountedOnceAndGoneOnceCollected()
    {
        Load("Level1");
        RenePlayer rene = Find<RenePlayer>();
        Kleeblatt clover = Find<Kleeblatt>();
        Host.Touch(rene.gameObject, clover.gameObject);
        // A second touch of the same clover must not count again, so only one chime is heard.
        Host.Touch(rene.gameObject, clover.gameObject);
        Assert.Equal(new[] { "KleeblattKling" }, Heard());
        Assert.True(clover.GetComponent<Animator>().GetBool("IsCollected"));
        // One frame later the clover still exists; it goes only a frame after its animator plays
        // the Collected state.
        Host.Frame();
        Assert.True(clover != null);

        clover.GetComponent<Animator>().Play("Collected");
        Host.Frame();
        Assert.True(clover == null);
        // The expected score is one clover of three, with the share as a whole percent: 33 for one
        // third.
        CurrentLevel.SetKleeblattCollectedCount(3);
        Assert.Equal("1 / 3 (33 %)", CurrentLevel.GetKleeblattScore());
    }

    [Fact]
    public void AFriendAtTheGoalIsSavedAndGlidesToIt()
    {
        Load("Level1");
        Suzy suzy = Find<Suzy>();
        Zielkleeblatt goal = Find<Zielkleeblatt>();
        // A friend touching the goal counts as one saved friend after a frame. It loses its
        // Rigidbody2D and collider, and plays an animation that must leave it exactly on the
        // goal's position by 1.1 seconds.
        Host.Touch(suzy.gameObject, goal.gameObject);
        Host.Frame();
        Assert.Equal(1f, CurrentLevel.GetSavedFriendsCount());
        Assert.Equal(new[] { "Suzy_Yippey" }, Heard());
        Assert.Null(suzy.GetComponent<Rigidbody2D>());
        Assert.Null(suzy.GetComponent<PolygonCollider2D>());
        Assert.True(suzy.GetComponent<Animation>().isPlaying);
        Run(1.1f);
        Assert.Equal(goal.transform.position, suzy.transform.position);
    }

    [Fact]
    public void WinningALevelSavesItsStatusAndUnlocksTheNext()
    {
        Load("Level1");
        GameObject rene = Find<RenePlayer>().gameObject;
        GameObject goal = Find<Zielkleeblatt>().gameObject;
        // Every clover is collected and both friends reach the goal before the hero does, giving a
        // Perfect result. The scene changes to the won menu one frame after the hero's touch, and
        // level 2 becomes Unlocked.
        foreach (Kleeblatt clover in UnityEngine.Object.FindObjectsOfType<Kleeblatt>()) Host.Touch(rene, clover.gameObject);
        Host.Touch(Find<Suzy>().gameObject, goal);
        Host.Touch(Find<BumblePete>().gameObject, goal);
        Host.Touch(rene, goal);
        Assert.Contains("Rene_Yippey", Heard());
        Host.Frame();
        Assert.Equal("LevelWonMenu", Scene());
        Assert.Equal(LevelStatus.Perfect, GamePreferences.GetLevelStatus(1));
        Assert.Equal(LevelStatus.Unlocked, GamePreferences.GetLevelStatus(2));
    }

    [Fact]
    public void WinningTheLastLevelLoadsTheGameWonMenu()
    {
        // A single frame loads the scene, but Awake and Start only run in the next one. That
        // leaves room to change the level number and clear both friend references first, so the
        // hero alone can win and level 53 is taken as the last level.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Level1");
        Host.Frame();
        Find<LevelController>().level = 53;
        Find<Zielkleeblatt>().suzyPlayer = null;
        Find<Zielkleeblatt>().petePlayer = null;
        Host.Frame();
        Host.Touch(Find<RenePlayer>().gameObject, Find<Zielkleeblatt>().gameObject);
        Host.Frame();
        Assert.Equal("GameWonMenu", Scene());
    }

    [Fact]
    public void TheHeroLostAtZeroHealthFadesOutToTheLostMenu()
    {
        Load("Level1");
        CameraVignette vignette = Find<CameraVignette>();
        // Taking all 100 health starts the fade-out. The loading text stays null until the loading
        // canvas fills it, so waiting for a non-null text finds the first frame it shows
        // "Loading..." and a percent.
        Find<RenePlayer>().DecreaseHealth(100);
        Assert.True(vignette.fadeOut);
        RunUntil(() => vignette.loadingText.text != null);
        Assert.True(vignette.loadSceneCanvas.gameObject.activeSelf);
        Assert.StartsWith("Loading...", vignette.loadingText.text);
        Assert.EndsWith("%", vignette.loadingText.text);
        RunUntilScene("LevelLostMenu");
    }

    [Fact]
    public void AFriendLostAtZeroHealthIsDestroyedAndTheLevelIsLost()
    {
        Load("Level1");
        BumblePete pete = Find<BumblePete>();
        // A friend at zero health is gone a frame later, and losing it loses the level.
        pete.DecreaseHealth(100);
        Host.Frame();
        Assert.True(pete == null);
        RunUntilScene("LevelLostMenu");
    }

    [Fact]
    public void TheLostFriendsTriggerLosesOnlyWaitingFriends()
    {
        Load("Level1");
        GameObject rene = Find<RenePlayer>().gameObject;
        // In the first run Suzy is at the goal and Pete has been touched by the hero, so the
        // trigger finds no waiting friend: neither is hurt and no fade-out starts. The second Load
        // starts the level afresh; with neither friend reached, the trigger destroys both and the
        // level is lost.
        Host.Touch(Find<Suzy>().gameObject, Find<Zielkleeblatt>().gameObject);
        Host.Touch(rene, Find<BumblePete>().gameObject);
        Host.Touch(rene, Find<LostFriendsTrigger>().gameObject);
        Assert.Equal(100, Health(Find<Suzy>()));
        Assert.Equal(100, Health(Find<BumblePete>()));
        Assert.False(Find<CameraVignette>().fadeOut);

        Load("Level1");
        BumblePete pete = Find<BumblePete>();
        Suzy suzy = Find<Suzy>();
        Host.Touch(Find<RenePlayer>().gameObject, Find<LostFriendsTrigger>().gameObject);
        Host.Frame();
        Assert.True(pete == null && suzy == null);
        RunUntilScene("LevelLostMenu");
    }

    [Fact]
    public void TheCameraFollowsTheHeroWithinItsBoundsAndTheBackgroundsFollowTheTilt()
    {
        Load("Level1");
        RenePlayer rene = Find<RenePlayer>();
        CameraFollow follow = Find<CameraFollow>();
        // The camera starts at x -0.35 and must clamp the hero's x to the range -0.35 to 17.35: 10
        // stays 10, 30 gives 17.35 and -5 gives -0.35, compared to four decimals.
        Assert.Equal(-0.35f, follow.startCameraX);
        foreach (float x in new[] { 10f, 30f, -5f })
        {
            rene.transform.position = new Vector3(x, 0, 0);
            Host.Frame();
            Assert.Equal(Mathf.Clamp(x, -0.35f, 17.35f), follow.transform.position.x, 4);
        }
        // A vertical tilt of 0.5 is expected to put the first background at y 0.2, and a tilt of
        // -0.1 puts the second at y -0.1.
        Input.acceleration = new Vector3(0, 0.5f, 0);
        Host.Frame();
        Assert.Equal(0.2f, follow.bg01.transform.position.y);
        Input.acceleration = new Vector3(0, -0.1f, 0);
        Host.Frame();
        Assert.Equal(-0.1f, follow.bg02.transform.position.y);
    }

    [Fact]
    public void TheVignetteFadesAndHandsItsIntensityToTheMaterial()
    {
        Load("LevelMenu");
        CameraVignette vignette = Find<CameraVignette>();
        // FadeIn40 must settle at 0.4, and the material then gets 1 / (1 - 0.4) - 1, about 0.667,
        // as its intensity.
        vignette.FadeIn40();
        Run(0.3f);
        Assert.Equal(0.4f, vignette.intensity, 4);
        Material material = Private<Material>(vignette, "m_VignetteMaterial");
        Assert.Equal(1f / 0.6f - 1f, material.GetFloat("_Intensity"), 4);

        // SetOpen drops the intensity to 0 at once. One frame after FadeOut40 it is expected at
        // 0.5, and the fade ends by loading the named scene.
        vignette.SetOpen();
        Assert.Equal(0f, vignette.intensity);
        vignette.FadeOut40("Level1");
        Host.Frame();
        Assert.Equal(0.5f, vignette.intensity, 4);
        RunUntilScene("Level1");
    }

    [Fact]
    public void TheSoundManagerFollowsThePreferencesAndFadesItsLoopBeforeANewOne()
    {
        Load("LevelMenu");
        SoundManager sound = SoundManager.instance;
        Load("Level1");
        // The sound manager made in the menu must survive the level load and stay the only one.
        Assert.Same(sound, SoundManager.instance);
        Assert.Single(UnityEngine.Object.FindObjectsOfType<SoundManager>());

        // While the menu loop still plays, asking for a new loop keeps the old clip; the new one
        // starts only after StopMusicLoop. Stopping again and waiting 1.1 seconds must leave the
        // music silent.
        sound.PlayMusicLoop(MusicFile.TaDa2, 1f);
        Assert.Equal("MainMusic", Music().clip.name);
        sound.StopMusicLoop();
        sound.PlayMusicLoop(MusicFile.TaDa2, 1f);
        Assert.Equal("TaDa2", Music().clip.name);
        sound.StopMusicLoop();
        Run(1.1f);
        Assert.False(Music().isPlaying);

        GamePreferences.SetFxState(false);
        GamePreferences.SetMusicState(false);
        // With effects and music off in the preferences, the manager still plays the first effect
        // because it has not reread them. After UpdateGameSettings, neither the second effect nor
        // the music is heard.
        sound.PlaySoundFx(SoundFxFile.Pause_Wait, Vector3.zero);
        sound.UpdateGameSettings();
        sound.PlaySoundFx(SoundFxFile.Pause_Resume, Vector3.zero);
        sound.PlayMusic(MusicFile.TaDa, Vector3.zero);
        Assert.Equal(new[] { "Pause_Wait" }, Heard());
    }

    [Fact]
    public void GamePreferencesKeepWhatIsSet()
    {
        GamePreferences.SetLevelStatus(3, LevelStatus.Silver);
        GamePreferences.SetLastPlayedLevel(3);
        GamePreferences.SetMusicState(false);
        GamePreferences.SetFxState(false);
        GamePreferences.SetGameLanguageState(GameLanguages.French);
        GamePreferences.SetLastLVLCheck("1700000000");
        // A status on level 3 makes level 4 read as Unlocked. The aspect ratio follows the 1136 by
        // 640 screen the base class sets.
        Assert.Equal(LevelStatus.Silver, GamePreferences.GetLevelStatus(3));
        Assert.Equal(LevelStatus.Unlocked, GamePreferences.GetLevelStatus(4));
        Assert.Equal(3, GamePreferences.GetLastPlayedLevel());
        Assert.False(GamePreferences.GetMusicState());
        Assert.False(GamePreferences.GetFxState());
        Assert.Equal(GameLanguages.French, GamePreferences.GetGameLanguageState());
        Assert.Equal("1700000000", GamePreferences.GetLastLVLCheck());
        Assert.Equal(Ratio.Ratio16To9, GamePreferences.GetAspectRatio());

        // Resetting all settings must turn music back on and set the last check value to "none".
        GamePreferences.ResetAllGameSettings();
        Assert.True(GamePreferences.GetMusicState());
        Assert.Equal("none", GamePreferences.GetLastLVLCheck());
    }

    [Fact]
    public void TheLanguageManagerGivesTextsInTheChosenLanguageAndThePlaceholderFont()
    {
        // The base class chose English, so the first text is English until German is set.
        Assert.Equal("Loading...", LanguageManager.Instance.GetTextItem("Loading"));
        LanguageManager.Instance.SetLanguage(GameLanguages.German);
        Assert.Equal("Lade...", LanguageManager.Instance.GetTextItem("Loading"));
        Assert.Equal("JOEBOB graphics - MixtapeMike", LanguageManager.Instance.GetFont().name);
    }

    [Fact]
    public void TheLevelMenuShowsEachLevelsStatusAndLeavesThroughTheFade()
    {
        // Level 1 at Gold and last played at 2 must give buttons reading Gold, Unlocked and
        // Locked, with only the locked one disabled. These checks assume the found buttons come in
        // level order.
        GamePreferences.SetLevelStatus(1, LevelStatus.Gold);
        GamePreferences.SetLastPlayedLevel(2);
        Open("LevelMenu");
        Button[] buttons = UnityEngine.Object.FindObjectsOfType<Button>();
        Assert.Equal(new[] { "Gold", "Unlocked", "Locked" }, buttons.Select(b => b.image.overrideSprite.name));
        Assert.Equal(new[] { true, true, false }, buttons.Select(b => b.enabled));
        Assert.Equal(new Vector2(344, 422), buttons[0].image.rectTransform.sizeDelta);
        CheckLevelStatus status = Find<CheckLevelStatus>();
        // The hero marker is expected on the last played level's button, the second one.
        Assert.Equal(buttons[1].transform.position, status.rene.transform.position);
        Assert.Equal(-28.89333f, status.content.transform.position.x, 4);
        Assert.True(Find<CameraVignette>().fadeIn);
        Assert.Equal("MainMusic", Music().clip.name);

        Run(0.3f);
        // Leaving for a level plays the click at once. A frame later the music is expected to be
        // fading below 0.6, before the level loads.
        Find<LevelMenuController>().LoadLevel("Level1");
        Assert.Equal(new[] { "Button_Klick" }, Heard());
        Host.Frame();
        Assert.True(Music().volume < 0.6f);
        RunUntilScene("Level1");

        Load("LevelMenu");
        CameraVignette vignette = Find<CameraVignette>();
        Find<LevelMenuController>().LoadLMainMenu();
        RunUntil(() => vignette.loadSceneCanvas.gameObject.activeSelf);
        // Leaving for the main menu shows the loading canvas with empty text, unlike the hero's
        // loss, which shows the loading percent.
        Assert.Equal(string.Empty, vignette.loadingText.text);
        RunUntilScene("MainMenu");

        Load("LevelMenu");
        CheckLevelStatus before = Find<CheckLevelStatus>();
        // Reloading the menu from itself must destroy the old CheckLevelStatus a frame later,
        // while the scene name stays LevelMenu.
        Find<LevelMenuController>().LoadLevelMenu();
        Host.Frame();
        Assert.True(before == null);
        Assert.Equal("LevelMenu", Scene());
    }

    [Fact]
    public void TheGameFinishedScreenPlaysTheFanfareThenTheCheers()
    {
        Load("GameWonMenu");
        // The fanfare plays first, on its own. Within 0.5 seconds nine sounds in all have played,
        // Betty's cheer among them.
        Assert.Equal(new[] { "TaDa" }, Heard());
        Run(0.5f);
        Assert.Equal(9, Heard().Length);
        Assert.Contains("Betty_Jipey", Heard());
        Find<GameFinished>().LoadLevel("LevelMenu");
        RunUntilScene("LevelMenu");
    }

    [Fact]
    public void CurrentLevelScoresCloversFriendsHealthAndTime()
    {
        // Three of four friends give 75 %, health 85 gives 85 %, and a clover count of 20 with a
        // set value of 5 is expected to read 15 of 20. A clock of 125.4 seconds must show as 2:5,
        // that is 125 whole seconds as minutes and unpadded seconds.
        CurrentLevel.StartLevel(1, 4);
        CurrentLevel.SetKleeblattCount(20);
        CurrentLevel.SetKleeblattCollectedCount(5);
        for (int i = 0; i < 3; i++) CurrentLevel.SetSavedFriend();
        CurrentLevel.SetReneHealth(85);
        Time.time = 125.4f;
        CurrentLevel.GameFinished();
        Assert.Equal("15 / 20 (75 %)", CurrentLevel.GetKleeblattScore());
        Assert.Equal("3 / 4 (75 %)", CurrentLevel.GetFriendsScore());
        Assert.Equal("85 / 100 (85 %)", CurrentLevel.GetHealthScore());
        Assert.Equal("2:5", CurrentLevel.GetElapsedTime());
    }

    [Fact]
    public void FrameRateTestAsksForSixtyFrames()
    {
        // The base class sets the target frame rate to -1, so reading 60 shows the component set
        // it.
        new GameObject("FrameRate").AddComponent<FrameRateTest>();
        Host.Frame();
        Assert.Equal(60, Application.targetFrameRate);
    }

    [Fact]
    public void RsaReadsTheModulusAndExponentOfAKey()
    {
        using (RSACryptoServiceProvider key = new RSACryptoServiceProvider(1024))
        {
            // A fresh 1024-bit key is wrapped as a DER public key and parsed back. DER puts a zero
            // byte before an integer whose top bit is set, so leading zeros are stripped from the
            // parsed modulus before comparing.
            RSAParameters parameters = key.ExportParameters(false);
            byte[] modulus, exponent;
            global::RSA.SimpleParseASN1(Der.SubjectPublicKeyInfo(Der.RsaKey(parameters.Modulus, parameters.Exponent)), out modulus, out exponent);
            Assert.Equal(parameters.Modulus, modulus.SkipWhile(b => b == 0));
            Assert.Equal(parameters.Exponent, exponent);
        }
    }

    [Fact]
    public void TheHeroLoadsALevelAfterTheDelay()
    {
        Load("Level1");
        // With a one-second delay, the scene must still be Level1 at 0.9 seconds and MainMenu by
        // 1.1.
        Find<RenePlayer>().LoadLevel("MainMenu", 1f);
        Run(0.9f);
        Assert.Equal("Level1", Scene());
        Run(0.2f);
        Assert.Equal("MainMenu", Scene());
    }
}

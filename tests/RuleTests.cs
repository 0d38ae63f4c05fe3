/*
 * Covers the boundary and error cases the job tests stand on. These are hit locks for hazards and
 * characters, sprite bands by health, level status bands from the score, preference defaults and
 * ranges, language and aspect-ratio choice, competing fades, the win condition, an unknown text
 * key and a key that fails to parse. Level tests drive frames and contacts through the base class
 * helpers. Scoring and preference tests call the static classes directly, without loading a scene.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void AHazardLocksForOneSecondAfterAHitAndIgnoresUntaggedColliders()
    {
        Load("Level1");
        RenePlayer rene = Find<RenePlayer>();
        Suzy suzy = Find<Suzy>();
        GameObject ant = Find<Ameise>().gameObject;
        // An untagged stone touching the ant is ignored, so nothing is heard. The ant hurts the
        // hero by 15, then a touch from Suzy within the same second does nothing; after one second
        // it hurts her too. Each hit plays the victim's cry, then the ant's growl.
        Host.Touch(Scenes.Solid("Stone", 40), ant);
        Assert.Empty(Heard());
        Host.Touch(rene.gameObject, ant);
        Host.Touch(suzy.gameObject, ant);
        Assert.Equal(85, rene.health);
        Assert.Equal(100, Health(suzy));
        Run(1f);
        Host.Touch(suzy.gameObject, ant);
        Assert.Equal(85, Health(suzy));
        Assert.Equal(new[] { "Rene_Aua", "Ameise_Grrrr", "Suzy_Aua", "Ameise_Grrrr" }, Heard());
    }

    [Fact]
    public void ACharacterLocksForThreeSecondsAndTheTongueHasNoLockOfItsOwn()
    {
        Load("Level1");
        RenePlayer rene = Find<RenePlayer>();
        GameObject tongue = Scenes.Solid("Tongue", 40);
        tongue.AddComponent<FroschZunge>();
        // The tongue cries on both touches, yet the hero loses health only once, 100 to 85, so the
        // lock belongs to the hero. At 2.9 seconds the ant still cannot hurt him; at 3.1 the
        // tongue takes him to 70.
        Host.Touch(rene.gameObject, tongue);
        Host.Touch(rene.gameObject, tongue);
        Assert.Equal(85, rene.health);
        Assert.Equal(2, Heard().Count(sound => sound == "Frosch_Pissed"));
        Run(2.9f);
        Host.Touch(rene.gameObject, Find<Ameise>().gameObject);
        Assert.Equal(85, rene.health);
        Run(0.2f);
        Host.Touch(rene.gameObject, tongue);
        Assert.Equal(70, rene.health);
    }

    /// <summary>
    /// Hits of 25, 10, 20, 20 and 20 take health to 75, 65, 45, 25 and 5. The last digit of the
    /// sprite name after each hit is recorded. Each row gives the sprite count and the expected
    /// digits; three seconds between hits outlast the character's hit lock.
    /// </summary>
    [Theory]
    [InlineData(typeof(RenePlayer), 6, "1 1 2 3 4")]
    [InlineData(typeof(Suzy), 3, "0 1 1 2 2")]
    [InlineData(typeof(BumblePete), 3, "0 1 1 2 2")]
    [InlineData(typeof(HubertFly), 4, "0 1 2 3 3")]
    [InlineData(typeof(ButterflyPenny), 4, "0 1 2 3 3")]
    [InlineData(typeof(TinyTina), 4, "0 1 2 3 3")]
    [InlineData(typeof(BettyBee), 4, "0 1 2 3 3")]
    [InlineData(typeof(StinkySteve), 4, "0 1 2 3 3")]
    public void EachCharactersSpriteFollowsItsHealthBands(Type type, int sprites, string bands)
    {
        Load("Level1");
        Players character = (Players)typeof(Scenes).GetMethod("Character").MakeGenericMethod(type)
            .Invoke(null, new object[] { "Hero", "Untagged", 50f, sprites });
        Host.Frame();
        MethodInfo decrease = type.GetMethod("DecreaseHealth");
        string seen = "";
        foreach (int hit in new[] { 25, 10, 20, 20, 20 })
        {
            // Some DecreaseHealth methods take a second flag, which is passed as false when
            // present.
            decrease.Invoke(character, decrease.GetParameters().Length == 2 ? new object[] { hit, false } : new object[] { hit });
            seen += " " + SpriteOf(character).Last();
            Run(3f);
        }
        Assert.Equal(bands, seen.Trim());
        Assert.Equal(5, Health(character));
    }

    /// <summary>
    /// If the clover part counts in full, as the next test's Perfect with the same clover setup
    /// suggests, then averaging three parts gives 100, 90, 80, 70 and 69 for these health values.
    /// So 70 is still Bronze, and 69 drops to Unlocked.
    /// </summary>
    [Theory]
    [InlineData(100, LevelStatus.Perfect)]
    [InlineData(70, LevelStatus.Gold)]
    [InlineData(40, LevelStatus.Silver)]
    [InlineData(10, LevelStatus.Bronze)]
    [InlineData(7, LevelStatus.Unlocked)]
    public void TheLevelStatusComesFromTheAverageScore(int health, LevelStatus status)
    {
        CurrentLevel.StartLevel(1, 2);
        CurrentLevel.SetKleeblattCount(10);
        CurrentLevel.SetKleeblattCollectedCount(0);
        CurrentLevel.SetSavedFriend();
        CurrentLevel.SetSavedFriend();
        CurrentLevel.SetReneHealth(health);
        Assert.Equal(status, CurrentLevel.GetLevelStatus());
    }

    [Fact]
    public void ALevelWithNoFriendsToSaveScoresTheirPartInFull()
    {
        CurrentLevel.StartLevel(1, 0);
        CurrentLevel.SetKleeblattCount(10);
        CurrentLevel.SetKleeblattCollectedCount(0);
        CurrentLevel.SetReneHealth(100);
        // With no friends to save, the friends part counts as 100 % and reads 0 / 0.
        Assert.Equal(LevelStatus.Perfect, CurrentLevel.GetLevelStatus());
        Assert.Equal("0 / 0 (100 %)", CurrentLevel.GetFriendsScore());
    }

    [Fact]
    public void TheLiveCloverTallyWinsAndAWorseResultKeepsTheSavedStatus()
    {
        GamePreferences.SetLevelStatus(1, LevelStatus.Gold);
        CurrentLevel.StartLevel(1, 1);
        CurrentLevel.SetKleeblattCount(10);
        // The three clovers tallied live win over the set value of 9, giving 3 of 10. The worse
        // result must not lower the stored Gold.
        for (int i = 0; i < 3; i++) CurrentLevel.SetKleeblattCollected();
        CurrentLevel.SetKleeblattCollectedCount(9);
        CurrentLevel.SetSavedFriend();
        CurrentLevel.SetReneHealth(50);
        CurrentLevel.GameFinished();
        Assert.Equal("3 / 10 (30 %)", CurrentLevel.GetKleeblattScore());
        Assert.Equal(LevelStatus.Gold, GamePreferences.GetLevelStatus(1));
    }

    [Fact]
    public void LevelStatusesDefaultReadOutOfRangeAsLockedOnlyRiseAndReset()
    {
        // Level 1 starts Unlocked and level 2 Locked. A stored 9 lies outside the status range and
        // reads as Locked.
        Assert.Equal(LevelStatus.Unlocked, GamePreferences.GetLevelStatus(1));
        Assert.Equal(LevelStatus.Locked, GamePreferences.GetLevelStatus(2));
        Assert.True(GamePreferences.GetMusicState() && GamePreferences.GetFxState());
        PlayerPrefs.SetInt("LevelStatus_2", 9);
        Assert.Equal(LevelStatus.Locked, GamePreferences.GetLevelStatus(2));

        // Setting a lower status keeps the higher one. Resetting locks the levels again and puts
        // last played back to 1.
        GamePreferences.SetLevelStatus(3, LevelStatus.Gold);
        GamePreferences.SetLevelStatus(3, LevelStatus.Bronze);
        GamePreferences.SetLevelStatus(4, LevelStatus.Silver);
        Assert.Equal(LevelStatus.Gold, GamePreferences.GetLevelStatus(3));
        Assert.Equal(LevelStatus.Silver, GamePreferences.GetLevelStatus(4));

        GamePreferences.SetLastPlayedLevel(4);
        GamePreferences.ResetLevelStatus();
        Assert.Equal(LevelStatus.Locked, GamePreferences.GetLevelStatus(3));
        Assert.Equal(1, GamePreferences.GetLastPlayedLevel());
    }

    [Fact]
    public void SystemSettingsFollowTheDeviceLanguageAndAnUnknownOneGivesEnglish()
    {
        // Italian is not a game language, so it gives English, as Unknown does. German and Chinese
        // map to their game languages.
        Application.systemLanguage = SystemLanguage.Italian;
        Assert.Equal(GameLanguages.English, GamePreferences.GetGameLanguageState());
        Application.systemLanguage = SystemLanguage.German;
        Assert.Equal(GameLanguages.German, GamePreferences.GetGameLanguageState());
        Application.systemLanguage = SystemLanguage.Unknown;
        Assert.Equal(GameLanguages.English, GamePreferences.GetGameLanguageState());
        Application.systemLanguage = SystemLanguage.Chinese;
        Assert.Equal(GameLanguages.ChineseSimplified, GamePreferences.GetGameLanguageState());
    }

    /// <summary>
    /// 1136 by 640 is about 1.78, 1024 by 768 is 1.33, 960 by 640 is 1.5 and 1280 by 800 is 1.6.
    /// Portrait 640 by 1136, about 0.56, matches no band.
    /// </summary>
    [Theory]
    [InlineData(1136, 640, Ratio.Ratio16To9)]
    [InlineData(1024, 768, Ratio.Ratio4To3)]
    [InlineData(960, 640, Ratio.Ratio3To2)]
    [InlineData(1280, 800, Ratio.Ratio16To10)]
    [InlineData(640, 1136, Ratio.RatioUnknown)]
    public void TheAspectRatioBands(int width, int height, Ratio ratio)
    {
        Screen.width = width;
        Screen.height = height;
        Assert.Equal(ratio, GamePreferences.GetAspectRatio());
    }

    [Fact]
    public void AFadeInCancelsAPendingFadeOutAndASecondFadeOutIsIgnored()
    {
        Load("LevelMenu");
        CameraVignette vignette = Find<CameraVignette>();
        // A fade-in right after a fade-out cancels it, so the menu is still active after 0.5
        // seconds. Of two fade-outs in a row, the first target wins.
        vignette.FadeOut("Level1");
        vignette.FadeIn();
        Run(0.5f);
        Assert.Equal("LevelMenu", Scene());

        vignette.FadeOut("MainMenu");
        vignette.FadeOut("Level1");
        RunUntilScene("MainMenu");
    }

    [Fact]
    public void TheHeroWinsOnlyOnceEveryAssignedFriendIsSaved()
    {
        Load("Level1");
        GameObject rene = Find<RenePlayer>().gameObject;
        Zielkleeblatt goal = Find<Zielkleeblatt>();
        // With Pete not yet saved, the hero's touch does not win. Clearing the goal's reference to
        // Pete drops him from the friends it waits for, so the next touch wins.
        Host.Touch(Find<Suzy>().gameObject, goal.gameObject);
        Host.Touch(rene, goal.gameObject);
        Assert.DoesNotContain("Rene_Yippey", Heard());

        goal.petePlayer = null;
        Host.Touch(rene, goal.gameObject);
        Host.Frame();
        Assert.Equal("LevelWonMenu", Scene());
    }

    [Fact]
    public void AnUnknownTextKeyIsNotFound()
    {
        // An unknown key returns a fixed message instead of throwing.
        Assert.Equal("Key not found!", LanguageManager.Instance.GetTextItem("NoSuchKey"));
    }

    [Fact]
    public void RsaThrowsOnAKeyWithAnEmptyBitString()
    {
        byte[] modulus, exponent;
        // An empty key inside the public key wrapper must make the parser throw; any exception
        // type passes.
        Assert.ThrowsAny<Exception>(() => global::RSA.SimpleParseASN1(Der.SubjectPublicKeyInfo(new byte[0]), out modulus, out exponent));
    }
}

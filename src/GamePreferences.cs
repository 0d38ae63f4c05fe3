/*
 * Persists player settings and level progress in Unity PlayerPrefs under fixed string keys, and
 * reports the screen's aspect ratio. Each getter checks HasKey first and falls back to a default
 * when the key is absent. The music, effects and language getters also write that default, so
 * later reads find it. Level progress is one int per level, keyed by a prefix plus the level
 * number. SetLevelStatus only ever raises that value and seeds the next level as Unlocked.
 */
using UnityEngine;

/// <summary>
/// Aspect Ratio:
/// description of the relationship between a screens horizontal and vertical pixel size.
/// </summary>
public enum Ratio
{
    Ratio16To9, //Device examples: iPhone 5, 5S
    Ratio4To3, //Device examples: iPad 1st-4th gen, iPad mini
    Ratio3To2, //Device examples: iPhone 4, 4S
    Ratio16To10,
    RatioUnknown
}

/// <summary>
/// Languages are saved as their int position, with SystemSettings at 0, so reordering or inserting
/// members changes what already-saved language settings mean.
/// </summary>
public enum GameLanguages
{
    SystemSettings,
    English,
    German,
    French,
    ChineseSimplified,
    ChineseTraditional,
    Russian,
    Korean,
    Japanese,
    Spanish,
    Portuguese
}

/// <summary>
/// Members are stored as their int positions 0 to 5, and SetLevelStatus compares those ints, so the
/// order Locked through Perfect is also the order of progress.
/// </summary>
public enum LevelStatus
{
    Locked,
    Unlocked,
    Bronze,
    Silver,
    Gold,
    Perfect
}

public enum LostPlayers
{
    Suzy,
    Bumble_Pete,
    Hubert_Fly,
    Butterfly_Penny,
    Tiny_Tina,
    Betty_Fly,
    Stinky_Steve
}

public static class GamePreferences
{

    /// <summary>
    /// These key strings are what is saved on the device; changing any of them makes previously
    /// stored values unreachable, and the getters then return their defaults.
    /// </summary>
    private const string IS_MUSIC_ON = "IsMusicOn";
    private const string IS_FX_ON = "IsFxOn";
    private const string GAME_LANGUAGE = "GameLanguage";
    /// <summary>
    /// Used as a prefix with the level number appended, so level 3 is stored under LevelStatus_3.
    /// </summary>
    private const string LEVEL_STATUS = "LevelStatus_";
    private const string LAST_PLAYED_LEVEL = "LastPlayedLavel";
    private const string LAST_LVLCheck = "LastPlayed";



    public static void SetMusicState(bool state)
    {
        PlayerPrefs.SetInt(IS_MUSIC_ON, state ? 1 : 0);
    }

    /// <summary>
    /// A missing key stores true and returns it, so music defaults to on; any stored value other
    /// than 1 reads as off.
    /// </summary>
    public static bool GetMusicState()
    {
        if (!PlayerPrefs.HasKey(IS_MUSIC_ON))
        {
            SetMusicState(true);
            return true;
        }
        else
        {
            int music = PlayerPrefs.GetInt(IS_MUSIC_ON);
            if (music == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    public static void SetFxState(bool state)
    {
        PlayerPrefs.SetInt(IS_FX_ON, state ? 1 : 0);
    }

    /// <summary>
    /// Same rules as GetMusicState: a missing key becomes on, and only a stored 1 means on.
    /// </summary>
    public static bool GetFxState()
    {
        if (!PlayerPrefs.HasKey(IS_FX_ON))
        {
            SetFxState(true);
            return true;
        }
        else
        {
            int fx = PlayerPrefs.GetInt(IS_FX_ON);
            if (fx == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    public static void SetGameLanguageState(GameLanguages state)
    {
        PlayerPrefs.SetInt(GAME_LANGUAGE, (int)state);
    }

    /// <summary>
    /// When no language is saved, SystemSettings is written but the returned value is already
    /// resolved from the device language, so callers never receive SystemSettings from this method.
    /// </summary>
    public static GameLanguages GetGameLanguageState()
    {
        if (!PlayerPrefs.HasKey(GAME_LANGUAGE))
        {
            SetGameLanguageState(GameLanguages.SystemSettings);

            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    return GameLanguages.English;
                case SystemLanguage.German:
                    return GameLanguages.German;
                case SystemLanguage.French:
                    return GameLanguages.French;
                // Plain Chinese is treated as simplified; any device language without a case here,
                // such as Italian, falls back to English.
                case SystemLanguage.Chinese:
                    return GameLanguages.ChineseSimplified;
                case SystemLanguage.ChineseSimplified:
                    return GameLanguages.ChineseSimplified;
                case SystemLanguage.ChineseTraditional:
                    return GameLanguages.ChineseTraditional;
                case SystemLanguage.Russian:
                    return GameLanguages.Russian;
                case SystemLanguage.Korean:
                    return GameLanguages.Korean;
                case SystemLanguage.Japanese:
                    return GameLanguages.Japanese;
                case SystemLanguage.Spanish:
                    return GameLanguages.Spanish;
                case SystemLanguage.Portuguese:
                    return GameLanguages.Portuguese;
                default:
                    return GameLanguages.English;
            }
        }
        else
        {
            // Any stored value other than SystemSettings is cast straight back to the enum, so an
            // explicit choice overrides the device language.
            int value = PlayerPrefs.GetInt(GAME_LANGUAGE);
            if (value == (int)GameLanguages.SystemSettings)
            {
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        return GameLanguages.English;
                    case SystemLanguage.German:
                        return GameLanguages.German;
                    case SystemLanguage.French:
                        return GameLanguages.French;
                    case SystemLanguage.Chinese:
                        return GameLanguages.ChineseSimplified;
                    case SystemLanguage.ChineseSimplified:
                        return GameLanguages.ChineseSimplified;
                    case SystemLanguage.ChineseTraditional:
                        return GameLanguages.ChineseTraditional;
                    case SystemLanguage.Russian:
                        return GameLanguages.Russian;
                    case SystemLanguage.Korean:
                        return GameLanguages.Korean;
                    case SystemLanguage.Japanese:
                        return GameLanguages.Japanese;
                    case SystemLanguage.Spanish:
                        return GameLanguages.Spanish;
                    case SystemLanguage.Portuguese:
                        return GameLanguages.Portuguese;
                    default:
                        return GameLanguages.English;
                }
            }
            else return (GameLanguages)value;
        }
    }

    /// <summary>
    /// Levels with no saved entry read as Locked, except level 1, which starts Unlocked on a fresh
    /// install.
    /// </summary>
    public static LevelStatus GetLevelStatus(int level)
    {

        if (!PlayerPrefs.HasKey(LEVEL_STATUS + level.ToString()))
        {
            if (level == 1)
            {
                return LevelStatus.Unlocked;
            }
            else
            {
                return LevelStatus.Locked;
            }
        }
        else
        {
            int status = PlayerPrefs.GetInt(LEVEL_STATUS + level.ToString());
            switch (status)
            {
                // 0: Disable
                case 0:
                    return LevelStatus.Locked;
                // 1: Empty star slot placeholders
                case 1:
                    return LevelStatus.Unlocked;
                // 2: 1 golden star
                case 2:
                    return LevelStatus.Bronze;
                // 3 : 2 golden stars
                case 3:
                    return LevelStatus.Silver;

                // 4 :  3 golden stars
                case 4:
                    return LevelStatus.Gold;

                // 5: 3 golden stars and a golden star shield
                case 5:
                    return LevelStatus.Perfect;

                // Stored numbers outside 0 to 5 read as Locked.
                default:
                    return LevelStatus.Locked;
            }
        }
    }

    /// <summary>
    /// Only upgrades a level: with Gold (4) already stored, a later Silver (3) fails the value &lt;
    /// status check and Gold is kept, while Perfect (5) would overwrite it.
    /// </summary>
    public static void SetLevelStatus(int level, LevelStatus status)
    {
        if (!PlayerPrefs.HasKey(LEVEL_STATUS + level.ToString()))
        {
            PlayerPrefs.SetInt(LEVEL_STATUS + level.ToString(), (int)status);
        }
        else
        {
            int value = PlayerPrefs.GetInt(LEVEL_STATUS + level.ToString());
            if (value < (int)status)
            {
                PlayerPrefs.SetInt(LEVEL_STATUS + level.ToString(), (int)status);
            }
        }

        // Finishing any level marks the next one as Unlocked if it has no entry yet, and never
        // lowers a status the next level already has.
        if (!PlayerPrefs.HasKey(LEVEL_STATUS + (level + 1).ToString()))
        {
            PlayerPrefs.SetInt(LEVEL_STATUS + (level + 1).ToString(), (int)LevelStatus.Unlocked);
        }
    }

    /// <summary>
    /// Deletes the status keys for levels 1 through 22 by their literal names, then points the last
    /// played level back to 1; music, effects and language settings are kept. Afterwards
    /// GetLevelStatus reports level 1 Unlocked and levels 2 to 22 Locked.
    /// </summary>
    public static void ResetLevelStatus()
    {
        PlayerPrefs.DeleteKey("LevelStatus_1");
        PlayerPrefs.DeleteKey("LevelStatus_2");
        PlayerPrefs.DeleteKey("LevelStatus_3");
        PlayerPrefs.DeleteKey("LevelStatus_4");
        PlayerPrefs.DeleteKey("LevelStatus_5");
        PlayerPrefs.DeleteKey("LevelStatus_6");
        PlayerPrefs.DeleteKey("LevelStatus_7");
        PlayerPrefs.DeleteKey("LevelStatus_8");
        PlayerPrefs.DeleteKey("LevelStatus_9");
        PlayerPrefs.DeleteKey("LevelStatus_10");
        PlayerPrefs.DeleteKey("LevelStatus_11");
        PlayerPrefs.DeleteKey("LevelStatus_12");
        PlayerPrefs.DeleteKey("LevelStatus_13");
        PlayerPrefs.DeleteKey("LevelStatus_14");
        PlayerPrefs.DeleteKey("LevelStatus_15");
        PlayerPrefs.DeleteKey("LevelStatus_16");
        PlayerPrefs.DeleteKey("LevelStatus_17");
        PlayerPrefs.DeleteKey("LevelStatus_18");
        PlayerPrefs.DeleteKey("LevelStatus_19");
        PlayerPrefs.DeleteKey("LevelStatus_20");
        PlayerPrefs.DeleteKey("LevelStatus_21");
        PlayerPrefs.DeleteKey("LevelStatus_22");
        
        SetLastPlayedLevel(1);
    }

    /// <summary>
    /// Clears every PlayerPrefs key, settings included, so each getter here returns its default on
    /// the next read.
    /// </summary>
    public static void ResetAllGameSettings()
    {
        PlayerPrefs.DeleteAll();
    }

    public static void SetLastPlayedLevel(int level)
    {
        PlayerPrefs.SetInt(LAST_PLAYED_LEVEL, level);
    }

    /// <summary>
    /// Returns 1 when nothing has been saved yet, the same value ResetLevelStatus writes.
    /// </summary>
    public static int GetLastPlayedLevel()
    {
        if (!PlayerPrefs.HasKey(LAST_PLAYED_LEVEL))
        {
            return 1;
        }
        else
        {
            return PlayerPrefs.GetInt(LAST_PLAYED_LEVEL);
        }
    }

    /// <summary>
    /// Stores the text exactly as passed in, without parsing it.
    /// </summary>
    public static void SetLastLVLCheck(string epochSeconds)
    {
        PlayerPrefs.SetString(LAST_LVLCheck, epochSeconds);
    }

    /// <summary>
    /// Returns the literal text none when no value has been stored, so callers can tell that case
    /// apart from a saved value.
    /// </summary>
    public static string GetLastLVLCheck()
    {
        if (!PlayerPrefs.HasKey(LAST_LVLCheck))
        {
            return "none";
        }
        else
        {
            return PlayerPrefs.GetString(LAST_LVLCheck);
        }
    }



    /// <summary>
    /// Divides width by height and matches the result against open ranges; portrait screens below 1
    /// and values in the gaps between ranges give RatioUnknown. For example 1136x640 gives 1.775
    /// (16:9), 1024x768 gives 1.333 (4:3), 960x640 gives 1.5 (3:2) and 1280x800 gives 1.6 (16:10).
    /// </summary>
    public static Ratio GetAspectRatio()
    {
        // Converting to float before dividing keeps the fraction; integer division would give 1
        // for every one of these screens.
        float width = Screen.width;
        float height = Screen.height;

        // A zero height yields infinity or NaN, which fails every range test and ends at
        // RatioUnknown.
        float value = width / height;
        if (value < 1.8f && value > 1.7f)
        {
            return Ratio.Ratio16To9;
        }
        if (value < 1.4f && value > 1.3f)
        {
            return Ratio.Ratio4To3;
        }
        if (value < 1.58f && value > 1.49)
        {
            return Ratio.Ratio3To2;
        }
        if (value < 1.69f && value > 1.59f)
        {
            return Ratio.Ratio16To10;
        }

        return Ratio.RatioUnknown;
    }
}

/*
 * Plays sound effects and music through one persistent SoundManager reached via the static
 * instance. Awake keeps the first instance across scene loads and destroys later ones. It also
 * caches the music and effects flags from GamePreferences, which gate every play call. Looping
 * music uses this object's AudioSource and fades out in Update after StopMusicLoop.
 */
using UnityEngine;

/// <summary>
/// Each member's int position indexes soundFxArray, so the Inspector array must list clips in this
/// exact order.
/// </summary>
public enum SoundFxFile
{
    KleeblattKling,
    Rene_Yippey,
    Rene_Aua,
    Suzy_Yippey,
    Suzy_Aua,
    BumblePete_Yippey,
    BumblePete_Aua,
    BumblePete_HeyHey,
    Button_Klick,
    Pause_Wait,
    Pause_Resume,
    Hornisse_Pissed,
    Hubert_HeyHey,
    Hubert_Aua,
    Hubert_Yippey,
    Spinne_Bellen,
    Fischy_Knurren,
    Fleischy_HangHang,
    Rene_Uiii,
    Frosch_Zunge_1,
    Frosch_Zunge_2,
    Frosch_Pissed,
    Rene_Schlecht_1,
    Rene_Trifft_Suzy,
    Ameise_Grrrr,
    Suzy_Uiii,
    TinyTina_HeyHey,
    TinyTina_Yippey,
    TinyTina_Uiii,
    TinyTina_Aua,
    BumblePete_Uiii,
    Hubert_Uiii,
    Steve_Aua,
    Steve_HeyHey,
    Steve_Jipey,
    Steve_Uiii,
    Betty_Aua,
    Betty_HeyHey,
    Betty_Jipey,
    Betty_Uiii,
    Penny_Aua,
    Penny_HeyHey,
    Penny_Jipey,
    Penny_Uiii
}

/// <summary>
/// Likewise indexes musicArray by position.
/// </summary>
public enum MusicFile
{
    MainMusic,
    Verloren,
    GamePlay01,
    TaDa,
    TaDa2
}

public class SoundManager : MonoBehaviour {

    public AudioClip[] soundFxArray;
    public AudioClip[] musicArray;

    public static SoundManager instance;
    private AudioSource audioSource;
    private bool isFxEnabled;
    private bool isMusicEnabled;

    private bool isMusicFadeIn;
    private bool isMusicFadeOut;

    private SoundManager()
    {
    }

    private void Awake()
    {
        MakeSingleton();
        audioSource = gameObject.GetComponent<AudioSource>();
        isFxEnabled = GamePreferences.GetFxState();
        isMusicEnabled = GamePreferences.GetMusicState();
    }

    private void MakeSingleton()
    {
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    /// <summary>
    /// The flags are cached, so call this after changing a preference for later play calls to
    /// follow it.
    /// </summary>
    public void UpdateGameSettings()
    {
        isFxEnabled = GamePreferences.GetFxState();
        isMusicEnabled = GamePreferences.GetMusicState();
    }

    public void PlaySoundFx(SoundFxFile sound, Vector3 position)
    {
        if (isFxEnabled)
        {
            AudioSource.PlayClipAtPoint(soundFxArray[(int)sound], position);
        }
    }

    public void PlayMusic(MusicFile sound, Vector3 position)
    {
        if (isMusicEnabled)
        {
            AudioSource.PlayClipAtPoint(musicArray[(int)sound], position);
        }

    }

    /// <summary>
    /// Starts a loop only when nothing is playing or a fade-out is under way; restarting during a
    /// fade cancels it and resets the volume. A normally playing track ignores the call, even for a
    /// different track.
    /// </summary>
    public void PlayMusicLoop(MusicFile sound, float volume)
    {
        if (isMusicEnabled)
        {
            if (!audioSource.isPlaying || isMusicFadeOut)
            {
                isMusicFadeOut = false;
                audioSource.clip = musicArray[(int)sound];
                audioSource.loop = true;
                audioSource.volume = volume;
                audioSource.Play();
            }
        }

    }

    public void StopMusicLoop()
    {
        isMusicFadeOut = true;
    }

    /// <summary>
    /// Volume drops 0.02 per frame, so music at full volume stops after about 50 frames.
    /// </summary>
    private void Update()
    {
        if (isMusicFadeOut)
        {
            if (audioSource.volume > 0)
            {
                audioSource.volume -= 0.02f;
            }
            else
            {
                audioSource.Stop();
                isMusicFadeOut = false;
            }
        }

    }
}

using UnityEngine;

/// <summary>
/// The level's own controller: starts the run's results when the level opens, and hands the
/// finished run to CurrentLevel when the hero wins.
/// </summary>
public class LevelController : MonoBehaviour {

  public int level;
  public int friendsCount;

  void Start() {
    CurrentLevel.StartLevel (level, friendsCount);
    CurrentLevel.SetKleeblattCount (FindObjectsOfType<Kleeblatt> ().Length);
    GameObject getVignette = GameObject.FindGameObjectWithTag("MainCamera");
    getVignette.GetComponent<CameraVignette>().FadeIn();
    SoundManager.instance.PlayMusicLoop (MusicFile.GamePlay01, 0.6f);
  }

  /// <summary>
  /// The clovers still in the level give the collected count; GameFinished scores, saves and
  /// loads the next menu.
  /// </summary>
  public void GameWon() {
    SoundManager.instance.StopMusicLoop ();
    CurrentLevel.SetKleeblattCollectedCount (FindObjectsOfType<Kleeblatt> ().Length);
    CurrentLevel.GameFinished ();
  }
}

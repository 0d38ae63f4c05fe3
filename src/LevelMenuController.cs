/*
 * Fades the level menu in and starts the main music loop at 0.6. Leaving for the main menu or for
 * a level goes through a CameraVignette fade-out that loads the scene when it finishes, while
 * LoadLevelMenu loads at once with no fade. Only LoadLevel stops the music loop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelMenuController : MonoBehaviour {

  void Start() {
    GameObject getVignette = GameObject.FindGameObjectWithTag("MainCamera");
    getVignette.GetComponent<CameraVignette>().FadeIn();
    SoundManager.instance.PlayMusicLoop (MusicFile.MainMusic, 0.6f);
  }

  public void LoadLMainMenu() {
    SoundManager.instance.PlaySoundFx (SoundFxFile.Button_Klick, this.transform.position);
    GameObject getVignette = GameObject.FindGameObjectWithTag("MainCamera");
    getVignette.GetComponent<CameraVignette>().FadeOut("MainMenu");
  }

  public void LoadLevelMenu() {
    SceneManager.LoadScene("LevelMenu");
  }

  public void LoadLevel(string levelName) {
    SoundManager.instance.PlaySoundFx (SoundFxFile.Button_Klick, this.transform.position);
    GameObject getVignette = GameObject.FindGameObjectWithTag("MainCamera");
    getVignette.GetComponent<CameraVignette>().FadeOut(levelName);
    SoundManager.instance.StopMusicLoop ();
  }
}

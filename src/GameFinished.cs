/*
 * When the scene starts, fades in the main camera's vignette and swaps the music loop for a
 * one-shot tune. After half a second, it plays eight character cheer effects at the same moment.
 * LoadLevel plays a click sound and hands the scene change to CameraVignette.FadeOut, which loads
 * the scene once the fade completes.
 */
using UnityEngine;
using System.Collections;

public class GameFinished : MonoBehaviour {

  void Start() {
    // The object tagged MainCamera must carry a CameraVignette component.
    GameObject getVignette = GameObject.FindGameObjectWithTag("MainCamera");
    getVignette.GetComponent<CameraVignette>().FadeIn();
    SoundManager.instance.StopMusicLoop ();
    SoundManager.instance.PlayMusic (MusicFile.TaDa, this.transform.position);
    StartCoroutine (DoJippey ());
  }

  private IEnumerator DoJippey() {
    yield return new WaitForSeconds (0.5f);
    SoundManager.instance.PlaySoundFx (SoundFxFile.Rene_Yippey, this.transform.position);
    SoundManager.instance.PlaySoundFx (SoundFxFile.Suzy_Uiii, this.transform.position);
    SoundManager.instance.PlaySoundFx (SoundFxFile.TinyTina_Yippey, this.transform.position);
    SoundManager.instance.PlaySoundFx (SoundFxFile.Penny_Jipey, this.transform.position);
    SoundManager.instance.PlaySoundFx (SoundFxFile.BumblePete_Yippey, this.transform.position);
    SoundManager.instance.PlaySoundFx (SoundFxFile.Steve_Jipey, this.transform.position);
    SoundManager.instance.PlaySoundFx (SoundFxFile.Hubert_Yippey, this.transform.position);
    SoundManager.instance.PlaySoundFx (SoundFxFile.Betty_Jipey, this.transform.position);
  }

  public void LoadLevel(string levelName) {
    SoundManager.instance.PlaySoundFx (SoundFxFile.Button_Klick, this.transform.position);
    GameObject getVignette = GameObject.FindGameObjectWithTag("MainCamera");
    getVignette.GetComponent<CameraVignette>().FadeOut(levelName);
  }
}

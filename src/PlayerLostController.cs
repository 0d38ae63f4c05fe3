using UnityEngine;

/// <summary>
/// Ends the level when a friend is lost, the way the hero's own loss does: the camera fades out
/// to the lost menu.
/// </summary>
public class PlayerLostController : MonoBehaviour {

  public static PlayerLostController instance;

  void Awake() {
    instance = this;
  }

  public void PlayerLost(LostPlayers player) {
    GameObject getVignette = GameObject.FindGameObjectWithTag("MainCamera");
    getVignette.GetComponent<CameraVignette>().FadeOut("LevelLostMenu");
  }
}

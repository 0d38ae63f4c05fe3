/*
 * Keeps the camera following a target's x position within limits that are widened to suit the
 * screen aspect ratio, and shifts two background objects up or down with the device's tilt. Awake
 * reads the ratio from GamePreferences once, picks the camera's start x and widens both limits by
 * the same offset; Update then clamps the target's x into those limits every frame.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

  public Transform rene;
  public float startCameraX;
  public float minCameraX;
  public float maxCameraX = 16.11f + 0.89f;
  public GameObject bg01;
  public GameObject bg02;

  /// <summary>
  /// The offset is applied once per wake to whatever limits are set. For example, at 16:9 the
  /// default max of 17 becomes 17.35, and a min of 0 becomes -0.35.
  /// </summary>
  void Awake() {
    Ratio ratio = GamePreferences.GetAspectRatio ();
    switch (ratio) {
      case Ratio.Ratio16To10:
        startCameraX = -0.89f;
        minCameraX = minCameraX - 0.89f;
        maxCameraX = maxCameraX + 0.89f;
        break;
      case Ratio.Ratio16To9:
        startCameraX = -0.35f;
        minCameraX = minCameraX - 0.35f;
        maxCameraX = maxCameraX + 0.35f;
        break;
      case Ratio.Ratio4To3:
        startCameraX = -2.23f;
        minCameraX = minCameraX - 2.23f;
        maxCameraX = maxCameraX + 2.23f;
        break;
      case Ratio.Ratio3To2:
        startCameraX = -1.39f;
        minCameraX = minCameraX - 1.39f;
        maxCameraX = maxCameraX + 1.39f;
        break;
    }
    this.transform.position = new Vector3 (startCameraX, 0, -10);
  }

  void Update() {
    float y = Input.acceleration.y;
    // The accelerometer's y value is clamped to ±0.2, so each background moves at most 0.2 units
    // vertically, whatever the device reports.
    bg01.transform.position = new Vector3 (bg01.transform.position.x, Mathf.Clamp(y, -0.2f, 0.2f), bg01.transform.position.z);
    bg02.transform.position = new Vector3 (bg02.transform.position.x, Mathf.Clamp(y, -0.2f, 0.2f), bg02.transform.position.z);

    Vector3 reneCurrentPos = rene.position;
    float cameraX = Mathf.Clamp (reneCurrentPos.x, minCameraX, maxCameraX);
    this.transform.position = new Vector3 (cameraX, 0, -10);
  }
}

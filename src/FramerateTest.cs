/*
 * Requests a target frame rate of 60 frames per second once, on Awake.
 */
using UnityEngine;

public class FrameRateTest : MonoBehaviour {

  void Awake() {
    Application.targetFrameRate = 60;
  }
}

/*
 * Styles a level-select button from the saved status of its level. If that level was the last one
 * played, it moves a marker object onto the button and scrolls a content object so the button is
 * in view. Everything happens once, in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckLevelStatus : MonoBehaviour {

  public GameObject rene;
  public GameObject content;
  public int level = 0;
  public Sprite[] images; 		

  void Start () {
    LevelStatus status = GamePreferences.GetLevelStatus (level);
    bool lastPlayedLevel = (GamePreferences.GetLastPlayedLevel () == level ? true : false);
    Button levelButton = this.gameObject.GetComponent<Button> ();

    // images holds six sprites, indexed from 0 for Locked to 5 for Perfect. Medal statuses get
    // larger sizes, and Locked or an unknown status disables the button.
    switch(status)
    {
      case LevelStatus.Locked:
        levelButton.image.overrideSprite = images [0];
        levelButton.image.rectTransform.sizeDelta = new Vector2 (250, 250);
        levelButton.enabled = false;
        break;
      case LevelStatus.Unlocked:
        levelButton.image.overrideSprite = images [1];
        levelButton.image.rectTransform.sizeDelta = new Vector2 (250, 250);
        levelButton.enabled = true;
        break;
      case LevelStatus.Bronze:
        levelButton.image.overrideSprite = images [2];
        levelButton.image.rectTransform.sizeDelta = new Vector2 (265, 346);
        levelButton.enabled = true;
        break;
      case LevelStatus.Silver:
        levelButton.image.overrideSprite = images [3];
        levelButton.image.rectTransform.sizeDelta = new Vector2 (300, 378);
        levelButton.enabled = true;
        break;
      case LevelStatus.Gold:
        levelButton.image.overrideSprite = images [4];
        levelButton.image.rectTransform.sizeDelta = new Vector2 (344, 422);
        levelButton.enabled = true;
        break;
      case LevelStatus.Perfect:
        levelButton.image.overrideSprite = images [5];
        levelButton.image.rectTransform.sizeDelta = new Vector2 (344, 381);
        levelButton.enabled = true;
        break;
      default: 
        levelButton.image.overrideSprite = images [0];
        levelButton.enabled = false;
        break;
    }
    // Move content to the last played level.
    if (lastPlayedLevel) {
      rene.transform.position = levelButton.transform.position;

      Ratio ratio = GamePreferences.GetAspectRatio ();
      // These defaults equal the 16:9 values and are kept for any ratio the switch does not list.
      float menuReneMinX = 8.89333f;
      float menuReneMaxX = 48.39671f;
      switch (ratio)
      {
        case Ratio.Ratio16To10:
          menuReneMinX = 8.002148f;
          menuReneMaxX = 49.10341f;
          break;
        case Ratio.Ratio16To9:
          menuReneMinX = 8.89333f;
          menuReneMaxX = 48.39671f;
          break;
        case Ratio.Ratio3To2:
          menuReneMinX = 7.5f;
          menuReneMaxX = 49.79004f;
          break;
        case Ratio.Ratio4To3:
          menuReneMinX = 6.666666f;
          menuReneMaxX = 50.59541f;
          break;
      }

      // The content x is -(marker x + min), clamped to [-max, -min]. At 16:9, a button at x = 10
      // gives -18.89333, while a button at x = -5 gives -3.89, which is clamped to -8.89333.
      content.transform.position = new Vector3 (Mathf.Clamp((-(rene.transform.position.x + menuReneMinX)), -menuReneMaxX, -menuReneMinX), content.transform.position.y, content.transform.position.z);
    }
  }
}

/*
 * Holds static score state for the level being played: clover counts, saved friends, health and
 * start time. StartLevel resets this state and the Set methods update it during play. GameFinished
 * computes the elapsed time and a LevelStatus from the average of three percentages, saves that
 * status if it does not rank below the stored one, and loads the matching scene. Counts are kept
 * as floats so the percentage divisions are not integer divisions.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class CurrentLevel {

  private static int currentLevel = 0;

  private static float kleeblattCount = 0f;
  private static float collectedKleeblattCount = 0f;
  private static float collectedKleeblatt = 0f;

  private static float friendsCount = 0f;
  private static float savedFriendsCount = 0f;

  private static float startTime = 0f;
  private static float endTime = 0f;

  private static float elapsedMinutes = 0f;
  private static float elapsedSeconds = 0f;

  private static int reneHealth = 0;

  /// <summary>
  /// kleeblattCount is reset to 0 here, so SetKleeblattCount must be called before any score is
  /// read, because the scores divide by it. Health is not reset here.
  /// </summary>
  public static void StartLevel(int level, int count) {
    GamePreferences.SetLastPlayedLevel (level);
    currentLevel = level;
    kleeblattCount = 0;
    collectedKleeblatt = 0;
    collectedKleeblattCount = 0;
    friendsCount = count;
    savedFriendsCount = 0;
    elapsedSeconds = 0;
    startTime = Time.time;
  }

  public static void SetKleeblattCount(int count) {
    kleeblattCount = count;
  }

  public static void SetKleeblattCollected() {
    collectedKleeblatt = collectedKleeblatt + 1;
  }

  /// <summary>
  /// Derives the collected count as the total minus the given count, but never below the number of
  /// individual collection events. For example, a total of 20 and a count of 5 gives 15, but if 17
  /// events were recorded the result is 17.
  /// </summary>
  public static void SetKleeblattCollectedCount(int count) {
    collectedKleeblattCount = kleeblattCount - count;
    if (collectedKleeblatt > collectedKleeblattCount) {
      collectedKleeblattCount = collectedKleeblatt;
    }
  }

  public static string GetKleeblattScore() {
    // The result has the form "15 / 20 (75 %)", with the percentage rounded to a whole number.
    return string.Format ("{0} / {1} ({2} %)", collectedKleeblattCount, kleeblattCount, (Mathf.RoundToInt(collectedKleeblattCount / kleeblattCount  * 100)));
  }

  public static string GetFriendsScore() {
    return string.Format ("{0} / {1} ({2} %)", savedFriendsCount, friendsCount, (friendsCount == 0 ? 100 : Mathf.RoundToInt(savedFriendsCount / friendsCount * 100)));
  }

  public static string GetHealthScore() {
    // Health is treated as out of 100, so the percentage equals the raw value.
    return string.Format ("{0} / {1} ({2} %)", reneHealth, 100, reneHealth);
  }

  public static string GetElapsedTime() {
    // Has no zero padding, so 1 minute 5 seconds shows as "1:5".
    return string.Format ("{0}:{1}", elapsedMinutes, elapsedSeconds);
  }

  public static float GetFriendsCount() {
    return friendsCount;
  }

  public static float GetSavedFriendsCount() {
    return savedFriendsCount;
  }

  public static void SetFriendsCount(int count) {
    friendsCount = count;
  }

  public static void SetSavedFriend() {
    savedFriendsCount = savedFriendsCount + 1;
  }

  public static void SetReneHealth(int health) {
    reneHealth = health;
  }

  public static LevelStatus GetLevelStatus() {
    // Example: clovers 80, health 100 and friends 50 give 230 / 3 = 76.67, which rounds to 77 and
    // yields Bronze. Any score below 70 yields Unlocked.
    float kleeblattScore = Mathf.RoundToInt(collectedKleeblattCount / kleeblattCount * 100);
    float healthScore = reneHealth;
    // A level with no friends to save scores their part in full.
    float friendsScore = friendsCount == 0 ? 100 : Mathf.RoundToInt(savedFriendsCount / friendsCount * 100);

    int score = Mathf.RoundToInt ((kleeblattScore + healthScore + friendsScore) / 3);

    if (score == 100)
      return LevelStatus.Perfect;
    if (score < 100 && score >= 90)
      return LevelStatus.Gold;
    if (score < 90 && score >= 80)
      return LevelStatus.Silver;
    if (score < 80 && score >= 70)
      return LevelStatus.Bronze;

    return LevelStatus.Unlocked;
  }

  public static void GameFinished() {
    endTime = Time.time;
    // Example: 125.4 s gives 2 minutes and Round(5.4) = 5 seconds.
    elapsedMinutes = Mathf.Floor ((endTime - startTime)/60);
    elapsedSeconds = Mathf.RoundToInt ((endTime - startTime)%60);
    LevelStatus newStatus = GetLevelStatus ();
    LevelStatus oldStatus = GamePreferences.GetLevelStatus (currentLevel);
    // Compares enum values, so the status is saved only when it does not rank below the stored
    // one.
    if (oldStatus <= newStatus) {
      SaveLevel (newStatus);
    }
    // Level 53 leads to GameWonMenu; for every other level, every status loads LevelWonMenu.
    if (currentLevel == 53) {
      SceneManager.LoadScene ("GameWonMenu");
    } else {
      switch (newStatus) {
        case LevelStatus.Unlocked: 
          SceneManager.LoadScene ("LevelWonMenu");
          break;
        case LevelStatus.Bronze: 
          SceneManager.LoadScene ("LevelWonMenu");
          break;
        case LevelStatus.Silver: 
          SceneManager.LoadScene ("LevelWonMenu");
          break;
        case LevelStatus.Gold: 
          SceneManager.LoadScene ("LevelWonMenu");
          break;
        case LevelStatus.Perfect: 
          SceneManager.LoadScene ("LevelWonMenu");
          break;
        default: 
          SceneManager.LoadScene ("LevelWonMenu");
          break;
      }
    }
  }

  private static void SaveLevel(LevelStatus status) {
    GamePreferences.SetLevelStatus (currentLevel, status);
  }
}

using UnityEngine;

public static class PlayerPrefsManager {
    public const string PlayerDataKey = "PlayerData";
    /// <summary>
    /// Set just before an ad shows, so that the pause it causes can be told from other pauses.
    /// </summary>
    public static bool IsPauseSeeAds;

    /// <summary>
    /// True while no player data is saved.
    /// </summary>
    public static bool IsNewData {
        get { return !PlayerPrefs.HasKey(PlayerDataKey); }
    }
}

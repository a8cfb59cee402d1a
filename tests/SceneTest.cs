using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene for the whole program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new program would: an empty scene and no saved player data.
/// </summary>
public abstract class SceneTest {
    protected SceneTest() {
        EngineLoop.Clear();
        PlayerPrefs.DeleteAll();
        ReloadPlayerData();
        PlayerPrefsManager.IsPauseSeeAds = false;
    }

    /// <summary>
    /// The next use of the player data loads it from PlayerPrefs, as a new start does.
    /// </summary>
    protected static void ReloadPlayerData() {
        typeof(Singleton<PlayerDataSystem>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }
    /// <summary>
    /// Builds the example's scene at this depth and runs its first second.
    /// </summary>
    protected static void StartGame(uint deep) {
        Scene.Build(deep);
        RunSeconds(1);
    }
    protected static void RunSeconds(float seconds) {
        for (int frame = 0; frame < seconds * 60; frame++) {
            EngineLoop.RunFrame(1f / 60f);
        }
    }
    protected static string[] FishNames(string id) {
        return Object.FindObjectsOfType<FishObject>().Where(fish => fish.ID == id).Select(fish => fish.gameObject.name).ToArray();
    }
    protected static FishObject FishNamed(string name) {
        return Object.FindObjectsOfType<FishObject>().Single(fish => fish.gameObject.name == name);
    }
}

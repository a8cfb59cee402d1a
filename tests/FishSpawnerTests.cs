using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FishSpawnerTests : SceneTest {
    private static FishSpawner Spawner {
        get { return SingletonMono<FishSpawner>.Instance; }
    }

    [Fact]
    public void NewGameSpawnsEachFishWithinReachMaxCountTimes() {
        // Reach is DeepMin - 10: at 90 the fish of DeepMin 100 come, those of 120 do not.
        StartGame(90);
        Assert.Equal(new[] { "Fish10_1", "Fish10_2", "Fish10_3" }, FishNames("Fish10"));
        Assert.Equal(-100f, FishNamed("Fish10_1").transform.position.y);
        Assert.Empty(FishNames("Fish12"));
        Assert.Equal(5 + 4 + 4 + 3, Spawner.FishObjectsCommon.Count);
        Assert.Equal(new[] { "Fish8" }, Spawner.FishObjectsRare.Select(fish => fish.ID).Distinct());
        Assert.Equal(new[] { "Fish25", "Fish25" }, Spawner.FishObjectsEpic.Select(fish => fish.ID));
    }

    [Fact]
    public void SpecialFishFollowTheirGates() {
        StartGame(249);
        Assert.True(FishNamed("Fish3_Special").IsGolden);
        Assert.Equal(-65f, FishNamed("Fish3_Special").transform.position.y);
        Assert.Equal(-125f, FishNamed("Fish18_Special").transform.position.y);
        Assert.DoesNotContain("Fish37_Special", FishNames("Fish37"));

        EngineLoop.Clear();
        Singleton<PlayerDataSystem>.Instance.IsOpenGoldenFish3 = true;
        Singleton<PlayerDataSystem>.Instance.IsOpenGolden = true;
        StartGame(250);
        Assert.DoesNotContain("Fish3_Special", FishNames("Fish3"));
        Assert.DoesNotContain("Fish18_Special", FishNames("Fish18"));
        Assert.Equal(-200f, FishNamed("Fish37_Special").transform.position.y);
    }

    [Fact]
    public void OldGameRestoresSavedSlots() {
        PlayerDataSystem saved = Singleton<PlayerDataSystem>.Instance;
        saved.GetFishObjectRareSave()["Fish8"].State = new List<byte> { 1, 2, 0, 0 };
        saved.GetFishObjectEpicSave()["Fish25"].CDEndTicks = DateTime.Now.AddMinutes(1).Ticks;
        PlayerPrefs.SetString(PlayerPrefsManager.PlayerDataKey, JsonUtility.ToJson(saved));
        ReloadPlayerData();

        StartGame(100);
        // Slots 1 and 2 come back, the second golden; of the free slots only AppearCount (1) fill.
        Assert.Equal(new[] { "Fish8_1", "Fish8_2", "Fish8_3" }, FishNames("Fish8"));
        Assert.True(FishNamed("Fish8_2").IsGolden);
        Assert.True(Singleton<PlayerDataSystem>.Instance.GetFishObjectRareSave()["Fish8"].IsCD_Finish());
        // Fish25's cooldown is not over: none appear, and the cooldown starts again at its full hour.
        Assert.Empty(FishNames("Fish25"));
        Assert.True(Singleton<PlayerDataSystem>.Instance.GetFishObjectEpicSave()["Fish25"].CDEndTicks > DateTime.Now.AddMinutes(59).Ticks);
    }

    [Fact]
    public void CloneFishAfterTotalRespawnsCommonsAndRestartsCooldowns() {
        StartGame(100);
        FishObject[] oldFish1 = Spawner.FishObjectsCommon.Where(fish => fish.ID == "Fish1").ToArray();
        Spawner.CloneFishAfterTotal(new List<string> { "Fish1", "Fish8" });
        Assert.All(oldFish1, fish => Assert.True(fish == null));
        Assert.False(PlayerPrefsManager.IsNewData);

        RunSeconds(1);
        Assert.Equal(5, FishNames("Fish1").Length);
        // Fish8's cooldown runs, so it gets no new fish; Fish25 fills AppearCount (1) free slots again.
        Assert.False(Singleton<PlayerDataSystem>.Instance.GetFishObjectRareSave()["Fish8"].IsCD_Finish());
        Assert.Equal(4, FishNames("Fish8").Length);
        Assert.Equal(3, FishNames("Fish25").Length);

        // Both Fish25 slots are taken, its fish are caught and its cooldown ends: twenty respawns
        // roll for a golden Fish25 (Rate 50) with none to pick, and none may end with an error.
        Singleton<PlayerDataSystem>.Instance.IsOpenGolden = true;
        Singleton<PlayerDataSystem>.Instance.GetFishObjectEpicSave()["Fish25"].State = new List<byte> { 1, 1 };
        Spawner.FishObjectsEpic.ForEach(fish => UnityEngine.Object.Destroy(fish.gameObject));
        Spawner.CloneFishAfterTotal(new List<string> { "Fish25" });
        Singleton<PlayerDataSystem>.Instance.GetFishObjectEpicSave()["Fish25"].CDEndTicks = 0;
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        for (int i = 0; i < 20; i++) {
            Spawner.CloneFishAfterTotal(new List<string>());
        }
        RunSeconds(1);
        Console.SetOut(console);
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Fact]
    public void CloneFishAfterUpdateDeepSpawnsOnlyTheNewlyReachedFish() {
        // Fish12 (DeepMin 120) is within reach at 115 and came at the start: it does not come again.
        StartGame(115);
        SingletonMono<GameSystem>.Instance.Deep = 260;
        Spawner.CLoneFishAfterUpdateDeep(115, 260);
        RunSeconds(1);
        Assert.Equal(3, FishNames("Fish10").Length);
        Assert.Equal(3, FishNames("Fish12").Length);
        Assert.Equal(2, FishNames("Fish30").Length);
        Assert.Empty(FishNames("Fish40"));
        // Fish37 itself waits for double click or ownership; its treasure comes at 250.
        Assert.Equal(new[] { "Fish37_Special" }, FishNames("Fish37"));
    }

    [Fact]
    public void FishSwimHoldGoOnAndGoBack() {
        StartGame(0);
        FishObject fish = FishNamed("Fish1_1");
        Vector3 placed = fish.transform.position;

        Spawner.FishMove();
        RunSeconds(1);
        Vector3 moved = fish.transform.position;
        Assert.NotEqual(placed.x, moved.x);
        Assert.Equal(placed.y, moved.y);

        Spawner.FishPause();
        RunSeconds(1);
        Assert.Equal(moved, fish.transform.position);

        Spawner.FishReStartMove();
        RunSeconds(30);
        // It turns at the edges of the swimming width.
        Assert.InRange(fish.transform.position.x, -8f, 8f);

        Spawner.FishStop();
        RunSeconds(1);
        Assert.Equal(placed, fish.transform.position);
    }
}

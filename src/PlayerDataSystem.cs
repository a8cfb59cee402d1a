using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player's data, kept in PlayerPrefs as JSON of its public fields. Without saved data it starts
/// fresh: nothing open, no fish owned, and every rare and epic ID with MaxCount free slots.
/// </summary>
public class PlayerDataSystem {
    public bool IsOpenGolden;
    public bool IsOpenGoldenFish3;
    public bool IsOpenDoubleClick;
    public List<string> HaveFishList = new List<string>();
    public List<FishObjectSave> FishObjectRareSave = new List<FishObjectSave>();
    public List<FishObjectSave> FishObjectEpicSave = new List<FishObjectSave>();

    public PlayerDataSystem() {
        if (!PlayerPrefsManager.IsNewData) {
            JsonUtility.FromJsonOverwrite(PlayerPrefs.GetString(PlayerPrefsManager.PlayerDataKey), this);
            return;
        }
        FishTable fishTable = SingletonTable<FishTable, FishData>.Instance;
        foreach (string id in fishTable.ListID) {
            FishObjectSave fishObjectSave = new FishObjectSave { ID = id };
            fishObjectSave.State.AddRange(new byte[fishTable.MaxCount(id)]);
            if (fishTable.Rank(id) == 1)
                FishObjectRareSave.Add(fishObjectSave);
            else if (fishTable.Rank(id) == 2)
                FishObjectEpicSave.Add(fishObjectSave);
        }
    }

    public List<string> GetHaveFishList() {
        return HaveFishList;
    }
    public Dictionary<string, FishObjectSave> GetFishObjectRareSave() {
        return FishObjectRareSave.ToDictionary(fishObjectSave => fishObjectSave.ID);
    }
    public Dictionary<string, FishObjectSave> GetFishObjectEpicSave() {
        return FishObjectEpicSave.ToDictionary(fishObjectSave => fishObjectSave.ID);
    }
    public bool RareFull(string id) {
        return !GetFishObjectRareSave()[id].State.Contains(0);
    }
    public bool EpicFull(string id) {
        return !GetFishObjectEpicSave()[id].State.Contains(0);
    }
    public bool RareHaveGold(string id) {
        return GetFishObjectRareSave()[id].State.Contains(2);
    }
    public bool EpicHaveGold(string id) {
        return GetFishObjectEpicSave()[id].State.Contains(2);
    }
    public void SetRareCD(string id) {
        SetCD(GetFishObjectRareSave()[id]);
    }
    public void SetEpicCD(string id) {
        SetCD(GetFishObjectEpicSave()[id]);
    }

    /// <summary>
    /// Starts the cooldown now, its length from the fish table, and saves the player data.
    /// </summary>
    private void SetCD(FishObjectSave fishObjectSave) {
        fishObjectSave.CDEndTicks = DateTime.Now.AddSeconds(SingletonTable<FishTable, FishData>.Instance.CD(fishObjectSave.ID)).Ticks;
        PlayerPrefs.SetString(PlayerPrefsManager.PlayerDataKey, JsonUtility.ToJson(this));
        PlayerPrefs.Save();
    }
}

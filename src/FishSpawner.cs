/*
 * Creates fish GameObjects from one prefab and keeps them in common, rare and epic lists, chosen
 * by the table rank 0, 1 or 2, plus up to three special single fish. At Start it reads the ID list
 * from FishTable and runs one coroutine per ID, spawning one fish per frame. IDs are skipped while
 * GameSystem depth is below DeepMin minus 10. For an older save, rare and epic fish are rebuilt
 * from their per-slot state. CloneFishAfterTotal and CLoneFishAfterUpdateDeep spawn further fish
 * later, and after each batch SetGold may make one fish golden. The Move, Stop, Pause and
 * ReStartMove methods pass their call on to every live fish.
 */
using System.Collections.Generic;
using UnityEngine;

public class FishSpawner : SingletonMono<FishSpawner> {
    public GameObject PrefabFish;
    /// <summary>
    /// Start replaces this with the table's ID list, and every later pass walks it in that order.
    /// </summary>
    private List<string> ListFish = new List<string>();
    /// <summary>
    /// Entries can be null for a moment inside CloneFishAfterTotal before they are compacted, so
    /// every loop over these lists checks for null. NonSerialized keeps Unity from saving these
    /// public lists with the object.
    /// </summary>
    [System.NonSerialized]
    public List<FishObject> FishObjectsCommon = new List<FishObject>();
    [System.NonSerialized]
    public List<FishObject> FishObjectsRare = new List<FishObject>();
    [System.NonSerialized]
    public List<FishObject> FishObjectsEpic = new List<FishObject>();
    /// <summary>
    /// Each special fish is created with index -1. The non-null check in its clone method keeps it
    /// to one instance at a time.
    /// </summary>
    private FishObject FishObjectCloneSpecialFish3;
    private FishObject FishObjectCloneSpecialSeaTurtle;
    private FishObject FishObjectCloneSpecialTreasure;

    void Start() {
        ListFish = SingletonTable<FishTable, FishData>.Instance.ListID;
        CloneFishAwake();
    }

    /// <summary>
    /// All per-ID coroutines start in the same frame and run side by side, one fish per frame each,
    /// so the lists fill in mixed order. The three specials are created at once, before any
    /// coroutine finishes.
    /// </summary>
    private void CloneFishAwake() {
        for (int i = 0; i < ListFish.Count; i++) {
            if (PlayerPrefsManager.IsNewData) {
                StartCoroutine(CloneFishAwakeNewGame(ListFish[i]));
            }
            else {
                StartCoroutine(CloneFishAwakeOldGame(ListFish[i]));
            }
        }
        CloneSpecialFish3();
        CloneSpecialSeaTurtle();
        CloneSpecialTreasure();
    }
    /// <summary>
    /// Destroys the common fish of the given IDs and starts cooldowns for the rare and epic ones
    /// among them. It then compacts all three lists and respawns. Rare and epic fish are not
    /// destroyed here; RemoveAll only drops entries that are null, and Unity's overloaded == also
    /// counts fish destroyed elsewhere as null.
    /// </summary>
    public void CloneFishAfterTotal(List<string> needCloneID) {
        for (int i = 0; i < FishObjectsCommon.Count; i++) {
            if (FishObjectsCommon[i] != null && needCloneID.Contains(FishObjectsCommon[i].ID)) {
                // Setting the slot to null rather than removing it keeps the loop index valid.
                // RemoveAll below then compacts the list.
                Destroy(FishObjectsCommon[i].gameObject);
                FishObjectsCommon[i] = null;
            }
        }
        for (int i = 0; i < needCloneID.Count; i++) {
            SetCD(needCloneID[i]);
        }
        FishObjectsCommon.RemoveAll(delegate (FishObject fishObject) { return fishObject == null; });
        FishObjectsRare.RemoveAll(delegate (FishObject fishObject) { return fishObject == null; });
        FishObjectsEpic.RemoveAll(delegate (FishObject fishObject) { return fishObject == null; });

        // Only rank-0 IDs from the given list are respawned here; rare and epic IDs are handled by
        // the next loop.
        for (int i = 0; i < needCloneID.Count; i++) {
            if (SingletonTable<FishTable, FishData>.Instance.Rank(needCloneID[i]) == 0) {
                StartCoroutine(CloneFishAfterTotalCoroutine(needCloneID[i]));
            }
        }
        // Every rare or epic ID in reach is passed to the coroutine, whether or not it was in
        // needCloneID. The test here is Deep >= DeepMin, stricter than the DeepMin - 10 used at
        // startup: at Deep 155, an ID with DeepMin 160 spawns at startup but not here.
        for (int i = 0; i < ListFish.Count; i++) {
            if (SingletonTable<FishTable, FishData>.Instance.Rank(ListFish[i]) != 0 && SingletonMono<GameSystem>.Instance.Deep >= SingletonTable<FishTable, FishData>.Instance.DeepMin(ListFish[i])) {
                StartCoroutine(CloneFishAfterTotalCoroutine(ListFish[i]));
            }
        }
    }
    /// <summary>
    /// Spawns only IDs whose reach, DeepMin - 10 as at startup, lies in the range (oldDeep, newDeep].
    /// For example, going from 100 to 150 spawns a fish with DeepMin 160 but not one with 110.
    /// </summary>
    public void CLoneFishAfterUpdateDeep(uint oldDeep, uint newDeep) {
        for (int i = 0; i < ListFish.Count; i++) {
            var deep = SingletonTable<FishTable, FishData>.Instance.DeepMin(ListFish[i]) - 10;
            if (deep > oldDeep && deep <= newDeep) {
                StartCoroutine(CloneFishAfterUpdateDeepCoroutine(ListFish[i]));
            }
        }
        CloneSpecialTreasure();
    }

    /// <summary>
    /// Skipped once IsOpenGoldenFish3 is set. The fish is made golden as soon as it is created,
    /// using clone depth 65.
    /// </summary>
    void CloneSpecialFish3() {
        if (Singleton<PlayerDataSystem>.Instance.IsOpenGoldenFish3)
            return;
        if (FishObjectCloneSpecialFish3 != null)
            return;
        FishObjectCloneSpecialFish3 = CloneFishObject("Fish3", -1, 65);
        FishObjectCloneSpecialFish3.SetGolden();
    }
    /// <summary>
    /// Skipped once IsOpenGolden is set; otherwise one Fish18 is created with clone depth 125.
    /// </summary>
    void CloneSpecialSeaTurtle() {
        if (Singleton<PlayerDataSystem>.Instance.IsOpenGolden)
            return;
        if (FishObjectCloneSpecialSeaTurtle != null)
            return;
        FishObjectCloneSpecialSeaTurtle = CloneFishObject("Fish18", -1, 125);
    }
    /// <summary>
    /// Skipped only when the player both has IsOpenDoubleClick and owns Fish37. It also needs Deep
    /// of at least 250. Since it runs again after every depth update, it appears in the first
    /// update that reaches 250.
    /// </summary>
    void CloneSpecialTreasure() {
        if (Singleton<PlayerDataSystem>.Instance.IsOpenDoubleClick && Singleton<PlayerDataSystem>.Instance.GetHaveFishList().Contains("Fish37"))
            return;
        if (SingletonMono<GameSystem>.Instance.Deep < 250)
            return;
        if (FishObjectCloneSpecialTreasure != null)
            return;
        FishObjectCloneSpecialTreasure = CloneFishObject("Fish37", -1, 200);
    }

    /// <summary>
    /// Spawns MaxCount fish of one ID, one per frame, into the list for its rank, then rolls gold
    /// once all are in place. Reach is Deep &gt;= DeepMin - 10, so Deep 90 reaches an ID with
    /// DeepMin 100. A rank other than 0 to 2 spawns nothing but still yields MaxCount times.
    /// </summary>
    System.Collections.IEnumerator CloneFishAwakeNewGame(string id) {
        float startTime = Time.time;
        if (SingletonMono<GameSystem>.Instance.Deep < SingletonTable<FishTable, FishData>.Instance.DeepMin(id) - 10)
            yield break;
        for (int i = 0; i < SingletonTable<FishTable, FishData>.Instance.MaxCount(id); i++) {
            switch (SingletonTable<FishTable, FishData>.Instance.Rank(id)) {
                case 0: FishObjectsCommon.Add(CloneFishObject(id, i)); break;
                case 1: FishObjectsRare.Add(CloneFishObject(id, i)); break;
                case 2: FishObjectsEpic.Add(CloneFishObject(id, i)); break;
            }
            yield return null;
        }
        SetGold(id, SingletonTable<FishTable, FishData>.Instance.Rank(id));
        // Game time elapsed over all the frames this coroutine yielded.
        Debug.LogFormat("Cost time:{0}s", Time.time - startTime);
    }
    System.Collections.IEnumerator CloneFishAwakeOldGame(string id) {
        float startTime = Time.time;
        if (SingletonMono<GameSystem>.Instance.Deep < SingletonTable<FishTable, FishData>.Instance.DeepMin(id) - 10)
            yield break;
        // Common fish are not saved per slot, so they spawn in full, as in a new game.
        if (SingletonTable<FishTable, FishData>.Instance.Rank(id) == 0) {
            for (int i = 0; i < SingletonTable<FishTable, FishData>.Instance.MaxCount(id); i++) {
                FishObjectsCommon.Add(CloneFishObject(id, i));
                yield return null;
            }
            SetGold(id, 0);
        }
        else if (SingletonTable<FishTable, FishData>.Instance.Rank(id) == 1) {
            // The saved state of each slot decides what spawns: 0 spawns only when the cooldown is
            // finished and the AppearCount quota is not used up, 1 spawns a plain fish, and 2
            // spawns a golden one.
            FishObjectSave fishObjectSave = Singleton<PlayerDataSystem>.Instance.GetFishObjectRareSave()[id];
            int appearCountNow = 0;
            int appearCountMax = SingletonTable<FishTable, FishData>.Instance.AppearCount(id);
            for (int i = 0; i < fishObjectSave.State.Count; i++) {
                // With AppearCount 2, states [0,0,0,1] and the cooldown finished, slots 0 and 1
                // spawn, slot 2 does not, and slot 3 spawns through the state-1 branch.
                if (fishObjectSave.State[i] == 0 && fishObjectSave.IsCD_Finish() && appearCountNow < appearCountMax) {
                    FishObjectsRare.Add(CloneFishObject(id, i));
                    appearCountNow++;
                }
                if (fishObjectSave.State[i] == 1) {
                    FishObjectsRare.Add(CloneFishObject(id, i));
                }
                if (fishObjectSave.State[i] == 2) {
                    FishObjectsRare.Add(CloneFishObject(id, i));
                    FishObjectsRare[FishObjectsRare.Count - 1].SetGolden();
                }
                yield return null;
            }
            if (fishObjectSave.IsCD_Finish()) {
                SetGold(id, 1);
            }
            // A new cooldown starts when fewer state-0 fish appeared than the quota allows and the
            // ID is not full. For example, if the cooldown was not finished, appearCountNow stays
            // 0 and SetRareCD runs unless RareFull holds.
            if (appearCountNow < appearCountMax && !Singleton<PlayerDataSystem>.Instance.RareFull(id)) {
                Singleton<PlayerDataSystem>.Instance.SetRareCD(id);
            }
        }
        else if (SingletonTable<FishTable, FishData>.Instance.Rank(id) == 2) {
            // Same slot rules as the rare branch, applied to the epic save and list.
            FishObjectSave fishObjectSave = Singleton<PlayerDataSystem>.Instance.GetFishObjectEpicSave()[id];
            int appearCountNow = 0;
            int appearCountMax = SingletonTable<FishTable, FishData>.Instance.AppearCount(id);
            for (int i = 0; i < fishObjectSave.State.Count; i++) {
                if (fishObjectSave.State[i] == 0 && fishObjectSave.IsCD_Finish() && appearCountNow < appearCountMax) {
                    FishObjectsEpic.Add(CloneFishObject(id, i));
                    appearCountNow++;
                }
                if (fishObjectSave.State[i] == 1) {
                    FishObjectsEpic.Add(CloneFishObject(id, i));
                }
                if (fishObjectSave.State[i] == 2) {
                    FishObjectsEpic.Add(CloneFishObject(id, i));
                    FishObjectsEpic[FishObjectsEpic.Count - 1].SetGolden();
                }
                yield return null;
            }
            if (fishObjectSave.IsCD_Finish()) {
                SetGold(id, 2);
            }
            if (appearCountNow < appearCountMax && !Singleton<PlayerDataSystem>.Instance.EpicFull(id)) {
                Singleton<PlayerDataSystem>.Instance.SetEpicCD(id);
            }
        }
        Debug.LogFormat("Cost time:{0}s", Time.time - startTime);
    }
    /// <summary>
    /// Fish18 is skipped unless IsOpenGolden is set. Fish37 is skipped only when IsOpenDoubleClick
    /// is off and Fish37 is not owned. There is no depth check here, because CloneFishAfterTotal
    /// filters by depth before calling.
    /// </summary>
    System.Collections.IEnumerator CloneFishAfterTotalCoroutine(string id) {
        if (id == "Fish18" && !Singleton<PlayerDataSystem>.Instance.IsOpenGolden) {
            yield break;
        }
        if (id == "Fish37" && !Singleton<PlayerDataSystem>.Instance.IsOpenDoubleClick && !Singleton<PlayerDataSystem>.Instance.GetHaveFishList().Contains("Fish37")) {
            yield break;
        }
        float startTime = Time.time;
        if (SingletonTable<FishTable, FishData>.Instance.Rank(id) == 0) {
            for (int i = 0; i < SingletonTable<FishTable, FishData>.Instance.MaxCount(id); i++) {
                FishObjectsCommon.Add(CloneFishObject(id, i));
                yield return null;
            }
            SetGold(id, 0);
        }
        else if (SingletonTable<FishTable, FishData>.Instance.Rank(id) == 1) {
            FishObjectSave fishObjectSave = Singleton<PlayerDataSystem>.Instance.GetFishObjectRareSave()[id];
            int appearCountNow = 0;
            int appearCountMax = SingletonTable<FishTable, FishData>.Instance.AppearCount(id);
            // Only state-0 slots respawn here; slots in state 1 or 2 are not recreated. This loop
            // spawns its slots within one frame, while the epic loop yields after each slot.
            for (int i = 0; i < fishObjectSave.State.Count; i++) {
                if (fishObjectSave.State[i] == 0 && fishObjectSave.IsCD_Finish() && appearCountNow < appearCountMax) {
                    FishObjectsRare.Add(CloneFishObject(id, i));
                    appearCountNow++;
                }
            }
            if (fishObjectSave.IsCD_Finish()) {
                SetGold(id, 1);
            }
            if (appearCountNow < appearCountMax && !Singleton<PlayerDataSystem>.Instance.RareFull(id)) {
                Singleton<PlayerDataSystem>.Instance.SetRareCD(id);
            }
        }
        else if (SingletonTable<FishTable, FishData>.Instance.Rank(id) == 2) {
            FishObjectSave fishObjectSave = Singleton<PlayerDataSystem>.Instance.GetFishObjectEpicSave()[id];
            int appearCountNow = 0;
            int appearCountMax = SingletonTable<FishTable, FishData>.Instance.AppearCount(id);
            for (int i = 0; i < fishObjectSave.State.Count; i++) {
                if (fishObjectSave.State[i] == 0 && fishObjectSave.IsCD_Finish() && appearCountNow < appearCountMax) {
                    FishObjectsEpic.Add(CloneFishObject(id, i));
                    appearCountNow++;
                }
                yield return null;
            }
            if (fishObjectSave.IsCD_Finish()) {
                SetGold(id, 2);
            }
            if (appearCountNow < appearCountMax && !Singleton<PlayerDataSystem>.Instance.EpicFull(id)) {
                Singleton<PlayerDataSystem>.Instance.SetEpicCD(id);
            }
        }
        Debug.LogFormat("Cost time:{0}s", Time.time - startTime);
    }
    /// <summary>
    /// Passes the same Fish18 and Fish37 gates, then spawns MaxCount fish for every rank and
    /// ignores saved slot state, as the new-game path does.
    /// </summary>
    System.Collections.IEnumerator CloneFishAfterUpdateDeepCoroutine(string id) {
        if (id == "Fish18" && !Singleton<PlayerDataSystem>.Instance.IsOpenGolden) {
            yield break;
        }
        if (id == "Fish37" && !Singleton<PlayerDataSystem>.Instance.IsOpenDoubleClick && !Singleton<PlayerDataSystem>.Instance.GetHaveFishList().Contains("Fish37")) {
            yield break;
        }
        float startTime = Time.time;
        if (SingletonMono<GameSystem>.Instance.Deep < SingletonTable<FishTable, FishData>.Instance.DeepMin(id) - 10)
            yield break;
        for (int i = 0; i < SingletonTable<FishTable, FishData>.Instance.MaxCount(id); i++) {
            switch (SingletonTable<FishTable, FishData>.Instance.Rank(id)) {
                case 0: FishObjectsCommon.Add(CloneFishObject(id, i)); break;
                case 1: FishObjectsRare.Add(CloneFishObject(id, i)); break;
                case 2: FishObjectsEpic.Add(CloneFishObject(id, i)); break;
            }
            yield return null;
        }
        SetGold(id, SingletonTable<FishTable, FishData>.Instance.Rank(id));
        Debug.LogFormat("Cost time:{0}s", Time.time - startTime);
        yield return null;
    }

    /// <summary>
    /// Places the new fish 1000 units to the right. Index -1 marks a special fish, named id_Special
    /// and set up with cloneDeep. Any other index gives a one-based name, so index 0 of ID "X"
    /// becomes "X_1".
    /// </summary>
    private FishObject CloneFishObject(string id, int index, float cloneDeep = 0) {
        GameObject go = Instantiate(PrefabFish, Vector3.right * 1000f, Quaternion.identity);
        FishObject fishObject = go.GetComponent<FishObject>();
        if (index != -1) {
            go.name = id + "_" + (index + 1).ToString();
            fishObject.SetData(id, index);
        }
        else {
            go.name = id + "_Special";
            fishObject.SetDataSpecial(id, cloneDeep);
        }
        return fishObject;
    }
    /// <summary>
    /// Rank-0 IDs have no cooldown, so they fall through and nothing happens.
    /// </summary>
    private void SetCD(string id) {
        if (SingletonTable<FishTable, FishData>.Instance.Rank(id) == 1) {
            Singleton<PlayerDataSystem>.Instance.SetRareCD(id);
        }
        else if (SingletonTable<FishTable, FishData>.Instance.Rank(id) == 2) {
            Singleton<PlayerDataSystem>.Instance.SetEpicCD(id);
        }
    }
    /// <summary>
    /// Does nothing unless IsOpenGolden or IsOpenGoldenFish3 is set. Picks one random fish of the
    /// ID in its rank's list and makes it golden with a Rate(id) percent chance. Random.Range(0,
    /// 100) is upper-exclusive, so Rate 30 passes on rolls 0 to 29, which is 30%.
    /// </summary>
    private void SetGold(string id, byte rank) {
        if (!Singleton<PlayerDataSystem>.Instance.IsOpenGolden && !Singleton<PlayerDataSystem>.Instance.IsOpenGoldenFish3)
            return;
        if (rank == 0) {
            List<FishObject> goodList = FishObjectsCommon.FindAll(delegate (FishObject fishObject) { return fishObject.ID == id; });
            int randomNum = Random.Range(0, goodList.Count);
            // Random.Range(0, 0) gives 0, but an empty list then gives lastIndex -1 and the clamp
            // yields -1, so an empty list gets no roll.
            randomNum = CheckOutOfRange(randomNum, goodList.Count - 1);
            if (goodList.Count > 0 && Random.Range(0, 100) < SingletonTable<FishTable, FishData>.Instance.Rate(id)) {
                goodList[randomNum].SetGolden();
            }
        }
        else if (rank == 1) {
            // A rare ID that already has a golden fish in the player data gets no further roll.
            if (Singleton<PlayerDataSystem>.Instance.RareHaveGold(id))
                return;
            List<FishObject> goodList = FishObjectsRare.FindAll(delegate (FishObject fishObject) { return fishObject.ID == id; });
            int randomNum = Random.Range(0, goodList.Count);
            randomNum = CheckOutOfRange(randomNum, goodList.Count - 1);
            if (goodList.Count > 0 && Random.Range(0, 100) < SingletonTable<FishTable, FishData>.Instance.Rate(id)) {
                goodList[randomNum].SetGolden();
            }
        }
        else if (rank == 2) {
            // Same one-golden limit as for rare, checked against the epic data.
            if (Singleton<PlayerDataSystem>.Instance.EpicHaveGold(id))
                return;
            List<FishObject> goodList = FishObjectsEpic.FindAll(delegate (FishObject fishObject) { return fishObject.ID == id; });
            int randomNum = Random.Range(0, goodList.Count);
            randomNum = CheckOutOfRange(randomNum, goodList.Count - 1);
            if (goodList.Count > 0 && Random.Range(0, 100) < SingletonTable<FishTable, FishData>.Instance.Rate(id)) {
                goodList[randomNum].SetGolden();
            }
        }
    }
    /// <summary>
    /// The low bound is checked first, so when lastIndex is -1 the result is -1.
    /// </summary>
    int CheckOutOfRange(int randomNum, int lastIndex) {
        if (randomNum < 0)
            randomNum = 0;
        if (randomNum > lastIndex)
            randomNum = lastIndex;
        return randomNum;
    }

    /// <summary>
    /// Calls StartMove on every non-null fish in all three lists and on each special that exists.
    /// </summary>
    public void FishMove() {
        for (int i = 0; i < FishObjectsCommon.Count; i++) {
            if (FishObjectsCommon[i] != null)
                FishObjectsCommon[i].StartMove();
        }
        for (int i = 0; i < FishObjectsRare.Count; i++) {
            if (FishObjectsRare[i] != null)
                FishObjectsRare[i].StartMove();
        }
        for (int i = 0; i < FishObjectsEpic.Count; i++) {
            if (FishObjectsEpic[i] != null)
                FishObjectsEpic[i].StartMove();
        }

        if (FishObjectCloneSpecialFish3 != null)
            FishObjectCloneSpecialFish3.StartMove();
        if (FishObjectCloneSpecialSeaTurtle != null)
            FishObjectCloneSpecialSeaTurtle.StartMove();
        if (FishObjectCloneSpecialTreasure != null)
            FishObjectCloneSpecialTreasure.StartMove();
    }
    /// <summary>
    /// Calls Stop on the same set of fish that FishMove reaches.
    /// </summary>
    public void FishStop() {
        for (int i = 0; i < FishObjectsCommon.Count; i++) {
            if (FishObjectsCommon[i] != null)
                FishObjectsCommon[i].Stop();
        }
        for (int i = 0; i < FishObjectsRare.Count; i++) {
            if (FishObjectsRare[i] != null)
                FishObjectsRare[i].Stop();
        }
        for (int i = 0; i < FishObjectsEpic.Count; i++) {
            if (FishObjectsEpic[i] != null)
                FishObjectsEpic[i].Stop();
        }

        if (FishObjectCloneSpecialFish3 != null)
            FishObjectCloneSpecialFish3.Stop();
        if (FishObjectCloneSpecialSeaTurtle != null)
            FishObjectCloneSpecialSeaTurtle.Stop();
        if (FishObjectCloneSpecialTreasure != null)
            FishObjectCloneSpecialTreasure.Stop();
    }
    /// <summary>
    /// Calls Pause on every live fish and special.
    /// </summary>
    public void FishPause() {
        for (int i = 0; i < FishObjectsCommon.Count; i++) {
            if (FishObjectsCommon[i] != null)
                FishObjectsCommon[i].Pause();
        }
        for (int i = 0; i < FishObjectsRare.Count; i++) {
            if (FishObjectsRare[i] != null)
                FishObjectsRare[i].Pause();
        }
        for (int i = 0; i < FishObjectsEpic.Count; i++) {
            if (FishObjectsEpic[i] != null)
                FishObjectsEpic[i].Pause();
        }

        if (FishObjectCloneSpecialFish3 != null)
            FishObjectCloneSpecialFish3.Pause();
        if (FishObjectCloneSpecialSeaTurtle != null)
            FishObjectCloneSpecialSeaTurtle.Pause();
        if (FishObjectCloneSpecialTreasure != null)
            FishObjectCloneSpecialTreasure.Pause();
    }
    /// <summary>
    /// Calls ReStartMove on every live fish and special.
    /// </summary>
    public void FishReStartMove() {
        for (int i = 0; i < FishObjectsCommon.Count; i++) {
            if (FishObjectsCommon[i] != null)
                FishObjectsCommon[i].ReStartMove();
        }
        for (int i = 0; i < FishObjectsRare.Count; i++) {
            if (FishObjectsRare[i] != null)
                FishObjectsRare[i].ReStartMove();
        }
        for (int i = 0; i < FishObjectsEpic.Count; i++) {
            if (FishObjectsEpic[i] != null)
                FishObjectsEpic[i].ReStartMove();
        }

        if (FishObjectCloneSpecialFish3 != null)
            FishObjectCloneSpecialFish3.ReStartMove();
        if (FishObjectCloneSpecialSeaTurtle != null)
            FishObjectCloneSpecialSeaTurtle.ReStartMove();
        if (FishObjectCloneSpecialTreasure != null)
            FishObjectCloneSpecialTreasure.ReStartMove();
    }
}

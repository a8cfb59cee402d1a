/// <summary>
/// One fish of the table. Rank: 0 common, 1 rare, 2 epic. Rate is the golden chance in percent;
/// CD the seconds a rare or epic fish's free slots wait before they fill again.
/// </summary>
public class FishData {
    public string ID;
    public byte Rank;
    public int DeepMin;
    public int MaxCount;
    public int AppearCount;
    public int Rate;
    public int CD;
}

public class FishTable : SingletonTable<FishTable, FishData> {
    public byte Rank(string id) {
        return Rows[id].Rank;
    }
    public int DeepMin(string id) {
        return Rows[id].DeepMin;
    }
    public int MaxCount(string id) {
        return Rows[id].MaxCount;
    }
    public int AppearCount(string id) {
        return Rows[id].AppearCount;
    }
    public int Rate(string id) {
        return Rows[id].Rate;
    }
    public int CD(string id) {
        return Rows[id].CD;
    }
}

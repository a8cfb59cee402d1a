using System;
using System.Collections.Generic;

/// <summary>
/// The saved slots of one rare or epic fish ID. State per slot: 0 free, 1 taken, 2 taken by a
/// golden fish. CDEndTicks is when the cooldown ends on the machine's clock, 0 if it never started.
/// </summary>
[Serializable]
public class FishObjectSave {
    public string ID;
    public List<byte> State = new List<byte>();
    public long CDEndTicks;

    public bool IsCD_Finish() {
        return DateTime.Now.Ticks >= CDEndTicks;
    }
}

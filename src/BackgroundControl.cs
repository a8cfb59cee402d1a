using System;

public enum RealWorldTime {
    Day,
    Night
}

public class BackgroundControl : SingletonMono<BackgroundControl> {
    /// <summary>
    /// The real world's part of the day, kept from the machine's clock.
    /// </summary>
    public RealWorldTime Now;

    void Update() {
        Now = PartOfDay(DateTime.Now);
    }

    /// <summary>
    /// Night from 18:00 to 06:00, day otherwise.
    /// </summary>
    public static RealWorldTime PartOfDay(DateTime time) {
        return time.Hour >= 18 || time.Hour < 6 ? RealWorldTime.Night : RealWorldTime.Day;
    }
}

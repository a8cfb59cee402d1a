using System.Globalization;

public class GameSystem : SingletonMono<GameSystem> {
    /// <summary>
    /// The depth reached.
    /// </summary>
    public uint Deep;

    /// <summary>
    /// Money with thousands separators: 1234567 gives "1,234,567".
    /// </summary>
    public string DigitMoney(long money) {
        return money.ToString("N0", CultureInfo.InvariantCulture);
    }
}

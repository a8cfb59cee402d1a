/// <summary>
/// One plain T for the whole game, made on first use.
/// </summary>
public class Singleton<T> where T : new() {
    private static T instance;

    public static T Instance {
        get {
            if (instance == null)
                instance = new T();
            return instance;
        }
    }
}

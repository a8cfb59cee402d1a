using UnityEngine;

/// <summary>
/// The scene's one T, looked up on first use and again once that one is destroyed.
/// </summary>
public class SingletonMono<T> : MonoBehaviour where T : SingletonMono<T> {
    private static T instance;

    public static T Instance {
        get {
            if (instance == null)
                instance = FindObjectOfType<T>();
            return instance;
        }
    }
}

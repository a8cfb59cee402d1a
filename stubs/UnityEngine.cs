// A plain stand-in for the Unity engine: only the members that the game's scripts, the example and
// the tests call. EngineLoop.RunFrame plays the host's frame loop in game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine {
    public class Object {
        public string name;
        internal bool Destroyed;

        /// <summary>
        /// The rotation argument is ignored here, and each copy shares its reference fields, such
        /// as lists, with the original's component, whereas Unity gives the clone its own copies of
        /// serialized fields.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            // Each other component is copied with its field values; Awake runs on the copy.
            foreach (Component component in original.Components.Where(component => component != original.transform)) {
                Component copy = (Component)component.MemberwiseClone();
                if (copy is MonoBehaviour behaviour)
                    behaviour.Started = false;
                clone.Add(copy);
            }
            return clone;
        }
        /// <summary>
        /// Takes effect at once and calls no OnDestroy here, whereas Unity calls OnDestroy and
        /// finishes destruction after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj) {
            obj.Destroyed = true;
            if (obj is GameObject gameObject)
                gameObject.Components.ForEach(component => component.Destroyed = true);
        }
        public static T FindObjectOfType<T>() where T : Object {
            return FindObjectsOfType<T>().FirstOrDefault();
        }
        public static T[] FindObjectsOfType<T>() where T : Object {
            // Only MonoBehaviours that the loop holds are searched, so types such as Text or
            // Transform are never found, unlike Unity, which finds any active loaded object of the
            // type.
            return EngineLoop.Behaviours.Where(behaviour => behaviour != null).OfType<T>().ToArray();
        }

        public static bool operator ==(Object a, Object b) {
            return ReferenceEquals(a, b) || IsNull(a) && IsNull(b);
        }
        public static bool operator !=(Object a, Object b) {
            return !(a == b);
        }
        public override bool Equals(object other) {
            return base.Equals(other);
        }
        public override int GetHashCode() {
            return base.GetHashCode();
        }
        private static bool IsNull(Object obj) {
            return ReferenceEquals(obj, null) || obj.Destroyed;
        }
    }

    public class GameObject : Object {
        internal readonly List<Component> Components = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
        }
        public T AddComponent<T>() where T : Component, new() {
            return (T)Add(new T());
        }
        public T GetComponent<T>() where T : Component {
            return Components.OfType<T>().FirstOrDefault();
        }
        internal Component Add(Component component) {
            component.gameObject = this;
            Components.Add(component);
            if (component is MonoBehaviour behaviour) {
                EngineLoop.Behaviours.Add(behaviour);
                EngineLoop.Call(behaviour, "Awake");
            }
            return component;
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform {
            get { return gameObject.transform; }
        }
    }

    public class Transform : Component {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
    }

    public class RectTransform : Transform {
        public Vector2 anchoredPosition;
    }

    public class MonoBehaviour : Component {
        internal bool Started;

        public void StartCoroutine(IEnumerator routine) {
            EngineLoop.Step(new EngineLoop.Coroutine { Owner = this, Body = routine });
        }
        public void StopAllCoroutines() {
            EngineLoop.Stop(this);
        }
    }

    public class TextAsset : Object {
        public string text;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute {
    }

    public class WaitForSeconds {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds) {
            Seconds = seconds;
        }
    }

    /// <summary>
    /// The host's frame loop: Start once before a behaviour's first Update, then Update, then the
    /// coroutines that are due. A coroutine that yields null resumes on the next frame.
    /// </summary>
    public static class EngineLoop {
        internal class Coroutine {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public int Frame;
            public float ResumeTime;
        }

        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        private static int FrameCount;

        public static void RunFrame(float deltaTime) {
            FrameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Behaviours.RemoveAll(behaviour => behaviour == null);
            foreach (MonoBehaviour behaviour in Behaviours.ToArray()) {
                if (behaviour != null && !behaviour.Started) {
                    behaviour.Started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours.ToArray()) {
                if (behaviour != null)
                    Call(behaviour, "Update");
            }
            foreach (Coroutine coroutine in Coroutines.ToArray()) {
                if (coroutine.Owner == null)
                    Coroutines.Remove(coroutine);
                else if (coroutine.Frame < FrameCount && Time.time >= coroutine.ResumeTime)
                    Step(coroutine);
            }
        }
        /// <summary>Takes the object out of the scene, as a prefab asset: no Start, Update or lookup.</summary>
        public static void MakePrefab(GameObject gameObject) {
            Behaviours.RemoveAll(behaviour => behaviour.gameObject == gameObject);
        }
        /// <summary>Destroys every object of the scene, as loading a new scene does.</summary>
        public static void Clear() {
            Behaviours.ForEach(behaviour => Object.Destroy(behaviour.gameObject));
            Behaviours.Clear();
            Coroutines.Clear();
        }

        internal static void Stop(MonoBehaviour owner) {
            Coroutines.RemoveAll(coroutine => coroutine.Owner == owner);
        }
        internal static void Call(MonoBehaviour behaviour, string method) {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
        internal static void Step(Coroutine coroutine) {
            Coroutines.Remove(coroutine);
            try {
                if (!coroutine.Body.MoveNext())
                    return;
            }
            catch (Exception exception) {
                // As in Unity, an exception ends the coroutine and is logged.
                Debug.Log(exception.GetType().Name + ": " + exception.Message);
                return;
            }
            coroutine.Frame = FrameCount;
            // Any other yielded value, a nested IEnumerator included, resumes on the next frame
            // here, whereas Unity waits for a yielded nested coroutine to finish.
            WaitForSeconds wait = coroutine.Body.Current as WaitForSeconds;
            coroutine.ResumeTime = wait == null ? 0 : Time.time + wait.Seconds;
            Coroutines.Add(coroutine);
        }
    }

    public static class Time {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Random {
        private static readonly System.Random Generator = new System.Random();

        public static int Range(int min, int max) {
            return min < max ? Generator.Next(min, max) : min;
        }
        public static float Range(float min, float max) {
            // The result never reaches max here, while Unity's float Range can return max.
            return min + (float)Generator.NextDouble() * (max - min);
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
        public static void LogFormat(string format, params object[] args) {
            Console.WriteLine(format, args);
        }
    }

    public static class Resources {
        /// <summary>Reads a file that the game ships under Resources, by its name without extension.</summary>
        public static T Load<T>(string path) where T : Object {
            // Only text loads here: any T other than TextAsset gives null, and a missing folder
            // throws, where Unity loads any asset type and gives null when nothing is found.
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault();
            return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) } as T;
        }
    }

    /// <summary>Kept in PlayerPrefs.json beside the running program; Save writes it.</summary>
    public static class PlayerPrefs {
        private static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        private static readonly Dictionary<string, string> Values = File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
            : new Dictionary<string, string>();

        public static bool HasKey(string key) {
            return Values.ContainsKey(key);
        }
        public static string GetString(string key) {
            return Values.TryGetValue(key, out string value) ? value : string.Empty;
        }
        public static void SetString(string key, string value) {
            Values[key] = value;
        }
        public static void DeleteAll() {
            Values.Clear();
        }
        public static void Save() {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    /// <summary>Public fields and lists only, as Unity's own serializer takes them.</summary>
    public static class JsonUtility {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) {
            // System.Text.Json writes public fields and public properties here, unlike Unity's
            // JsonUtility, which skips properties and also writes private fields marked
            // SerializeField.
            return JsonSerializer.Serialize(obj, obj.GetType(), Options);
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite) {
            foreach (JsonProperty property in JsonDocument.Parse(json).RootElement.EnumerateObject()) {
                FieldInfo field = objectToOverwrite.GetType().GetField(property.Name);
                if (field != null)
                    field.SetValue(objectToOverwrite, property.Value.Deserialize(field.FieldType, Options));
            }
        }
    }

    public struct Vector2 {
        public float x;
        public float y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }
        public static Vector2 zero {
            get { return new Vector2(0, 0); }
        }
        public static Vector2 right {
            get { return new Vector2(1, 0); }
        }
        public static Vector2 operator *(Vector2 a, float d) {
            return new Vector2(a.x * d, a.y * d);
        }
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public static Vector3 one {
            get { return new Vector3(1, 1, 1); }
        }
        public static Vector3 right {
            get { return new Vector3(1, 0, 0); }
        }
        public static Vector3 operator *(Vector3 a, float d) {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
            // t is not clamped here, so values outside 0 to 1 extrapolate, whereas Unity's Lerp
            // clamps t to that range.
            return new Vector3(a.x * (1 - t) + b.x * t, a.y * (1 - t) + b.y * t, a.z * (1 - t) + b.z * t);
        }
        public override string ToString() {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion {
        public static Quaternion identity {
            get { return new Quaternion(); }
        }
    }

    public struct Color {
        public float r;
        public float g;
        public float b;
        public float a;

        public static Color white {
            get { return new Color { r = 1, g = 1, b = 1, a = 1 }; }
        }
    }
}

namespace UnityEngine.UI {
    public class Text : Component {
        public string text;
        public Color color;
    }
}

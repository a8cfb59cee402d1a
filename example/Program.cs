// The start: the host's part. It builds the scene that the scripts expect, as a Unity scene would
// hold it, runs about 10 s of frames at 60 a second and prints the fish that the scene holds.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene {
    public static void Build(uint deep) {
        new GameObject("GameSystem").AddComponent<GameSystem>().Deep = deep;
        new GameObject("BackgroundControl").AddComponent<BackgroundControl>();
        GameObject prefabFish = new GameObject("Fish");
        prefabFish.AddComponent<FishObject>();
        EngineLoop.MakePrefab(prefabFish);
        new GameObject("FishSpawner").AddComponent<FishSpawner>().PrefabFish = prefabFish;
        TotalTween totalTween = new GameObject("TotalTween").AddComponent<TotalTween>();
        SetField(totalTween, "TextTotalTween", totalTween.gameObject.AddComponent<Text>());
        SetField(totalTween, "RectTransformTotalTween", totalTween.gameObject.AddComponent<RectTransform>());
        SetField(new GameObject("AdsManager").AddComponent<AdsManager>(), "RectTransformLoading", new GameObject("Loading").AddComponent<RectTransform>());
    }

    /// <summary>
    /// Sets a private [SerializeField] field, as a scene loader does.
    /// </summary>
    public static void SetField(object target, string field, object value) {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}

public static class Program {
    public static void Main(string[] args) {
        Scene.Build(args.Length > 0 ? uint.Parse(args[0]) : 0);
        for (int frame = 0; frame < 600; frame++) {
            EngineLoop.RunFrame(1f / 60f);
        }
        foreach (FishObject fish in UnityEngine.Object.FindObjectsOfType<FishObject>()) {
            Console.WriteLine("{0}  golden: {1}  position: {2}", fish.gameObject.name, fish.IsGolden, fish.transform.position);
        }
    }
}

// A small working replacement for DOTween: only the members that the game's scripts call. Tweens are
// linear and run on the engine stand-in's frames through one hidden behaviour, as DOTween does.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening {
    public class Tweener {
        private readonly Action<float> Apply;
        private readonly float Duration;
        private float Elapsed;
        private Action Complete;
        internal bool IsActive = true;

        internal Tweener(Action<float> apply, float duration) {
            Apply = apply;
            Duration = duration;
            DOTweenComponent.Add(this);
        }
        public Tweener OnComplete(Action action) {
            Complete = action;
            return this;
        }
        /// <summary>Stops the tween where it is, without OnComplete.</summary>
        public void Kill() {
            IsActive = false;
        }
        internal void Update(float deltaTime) {
            Elapsed += deltaTime;
            float progress = Duration > 0 ? Math.Min(Elapsed / Duration, 1f) : 1f;
            Apply(progress);
            if (progress >= 1f) {
                IsActive = false;
                if (Complete != null)
                    Complete();
            }
        }
    }

    public static class DOTween {
        /// <summary>Moves the value from what getter gives now to endValue over duration seconds.</summary>
        public static Tweener To(Func<long> getter, Action<long> setter, long endValue, float duration) {
            long startValue = getter();
            return new Tweener(progress => setter(startValue + (long)Math.Round((endValue - startValue) * (double)progress)), duration);
        }
    }

    public static class ShortcutExtensions {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) {
            Vector3 startValue = target.localScale;
            return new Tweener(progress => target.localScale = Vector3.Lerp(startValue, endValue, progress), duration);
        }
    }

    internal class DOTweenComponent : MonoBehaviour {
        private static DOTweenComponent instance;
        private readonly List<Tweener> Tweens = new List<Tweener>();

        internal static void Add(Tweener tweener) {
            if (instance == null)
                instance = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            instance.Tweens.Add(tweener);
        }
        void Update() {
            foreach (Tweener tweener in Tweens.ToArray()) {
                if (tweener.IsActive)
                    tweener.Update(Time.deltaTime);
            }
            Tweens.RemoveAll(tweener => !tweener.IsActive);
        }
    }
}

// A plain stand-in for the Heyzap ad SDK: no ad network is reached. Fetch makes one ad available;
// Show plays it at once, tells the display listener "show" and then "complete", and uses it up.
namespace Heyzap {
    public static class HeyzapAds {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int flags) {
        }
    }

    public static class HZIncentivizedAd {
        public delegate void AdDisplayListener(string state, string tag);

        private static bool Available;
        private static AdDisplayListener DisplayListener;

        public static void Fetch() {
            Available = true;
        }
        public static bool IsAvailable() {
            return Available;
        }
        public static void SetDisplayListener(AdDisplayListener listener) {
            DisplayListener = listener;
        }
        public static void Show() {
            if (!Available)
                return;
            Available = false;
            if (DisplayListener != null) {
                DisplayListener("show", string.Empty);
                DisplayListener("complete", string.Empty);
            }
        }
    }
}

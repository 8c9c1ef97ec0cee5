// Stand-in for the AdMob plug-in, with no ad network: Load of a created ad loads it at once.
using System;
using System.Collections.Generic;

namespace com.microeyes.admob {

	public enum EBannerAdType { BANNER }
	public enum EOrientation { PORTRAIT }
	public enum EAnimationInType { FADE_IN }
	public enum EAnimationOutType { FADE_OUT }
	public enum EPosition { HORIZ_CENTER, BOTTOM }

	public class Ad {
		public string name, AdUnitId;
		public bool IsLoaded;
		bool created;

		public void Create () { created = true; }

		public void Load () {
			if (!created)
				return;
			IsLoaded = true;
			if (AdmobManager.OnAdLoadedEvent != null)
				AdmobManager.OnAdLoadedEvent (name);
		}

		public void Show () {
			if (IsLoaded)
				Console.WriteLine ("ad " + name + " shown: " + AdUnitId);
			IsLoaded = false;
		}
	}

	public class InterstitialAd : Ad { }

	public class BannerAd : Ad {
		public EBannerAdType BannerType;
		public EOrientation Orientation;
		public EAnimationInType AnimInType;
		public EAnimationOutType AnimOutType;
		public EPosition horizontal, vertical;

		public void SetPosition (EPosition horizontal, EPosition vertical) {
			this.horizontal = horizontal;
			this.vertical = vertical;
		}
	}

	public static class AdmobManager {
		public static Action<string> OnAdLoadedEvent;
		static Dictionary<string, Ad> ads = new Dictionary<string, Ad> ();

		public static T Prepare<T> (string name) where T : Ad, new () {
			var ad = new T { name = name };
			ads[name] = ad;
			return ad;
		}

		public static InterstitialAd PrepareInterstitialAd (string name) { return Prepare<InterstitialAd> (name); }

		public static T Get<T> (string name) where T : Ad {
			Ad ad;
			ads.TryGetValue (name, out ad);
			return ad as T;
		}
	}
}

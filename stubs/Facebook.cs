// Stand-in for the Facebook SDK: the service is not reached; the share dialog covers the game while it is open.
using System;
using UnityEngine;

namespace Facebook.MiniJSON { }

namespace Facebook.Unity {
	public static class FB {
		public static bool IsInitialized;
		static Action<bool> onHideUnity;

		public static void Init(Action onInitComplete, Action<bool> onHideUnity){
			FB.onHideUnity = onHideUnity;
			IsInitialized = true;
			Debug.Log("Facebook SDK initialised");
			onInitComplete();
		}

		public static void ActivateApp(){
			Debug.Log("Facebook app activated");
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL){
			onHideUnity(false);
			Debug.Log("Facebook share: " + contentTitle + " | " + contentDescription + " | " + photoURL);
			onHideUnity(true);
		}
	}
}

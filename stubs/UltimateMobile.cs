// Stand-in for the game services and ads plug-in (UM_*): no service or ad network is reached.
using System;
using UnityEngine;

public enum UM_ConnectionState { DISCONNECTED, CONNECTED }

public class UM_GameServiceManager {
	public static UM_GameServiceManager Instance = new UM_GameServiceManager();
	public static event Action OnPlayerConnected;
	public static event Action OnPlayerDisconnected;
	public UM_ConnectionState ConnectionSate;

	public void Connect(){
		ConnectionSate = UM_ConnectionState.CONNECTED;
		Debug.Log("Game services " + ConnectionSate);
		OnPlayerConnected?.Invoke();
	}

	public void Disconnect(){
		ConnectionSate = UM_ConnectionState.DISCONNECTED;
		Debug.Log("Game services " + ConnectionSate);
		OnPlayerDisconnected?.Invoke();
	}

	public void ShowAchievementsUI(){
		Debug.Log("Achievements UI, " + ConnectionSate);
	}

	public void ShowLeaderBoardsUI(){
		Debug.Log("Leaderboards UI, " + ConnectionSate);
	}
}

public class UM_AdManager {
	public static UM_AdManager Instance = new UM_AdManager();
	public static event Action OnInterstitialLoaded;
	public static event Action OnInterstitialLoadFail;
	public static event Action OnInterstitialClosed;
	bool initialised;

	public void Init(){
		initialised = true;
	}

	public void LoadInterstitialAd(){
		if(initialised){
			OnInterstitialLoaded?.Invoke();
		}else{
			OnInterstitialLoadFail?.Invoke();
		}
	}

	public void ShowInterstitialAd(){
		Debug.Log("Interstitial ad shown");
		OnInterstitialClosed?.Invoke();
	}
}

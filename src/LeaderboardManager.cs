using UnityEngine;

public class LeaderboardManager : MonoBehaviour {

	// Use this for initialization
	void Awake(){

		//Connect to service
		UM_GameServiceManager.Instance.Connect();
		
		//Subscribe to service events.
		UM_GameServiceManager.OnPlayerConnected += OnPlayerConnected;
		UM_GameServiceManager.OnPlayerDisconnected += OnPlayerDisconnected;
		// Subscribing after a connection has already finished would miss the event, so the
		// connected handler is run here directly.
		if(UM_GameServiceManager.Instance.ConnectionSate == UM_ConnectionState.CONNECTED){
			OnPlayerConnected();
		}
		
	}

	void OnDestroy(){
		UM_GameServiceManager.OnPlayerConnected -= OnPlayerConnected;
		UM_GameServiceManager.OnPlayerDisconnected -= OnPlayerDisconnected;
	}
	
	private void OnPlayerConnected() {
	}
	private void OnPlayerDisconnected() {
	}

	//Google player service
	private void Start() {

	}
	
	public void ShowAchievements() {
		//Show google play services achievements ui
		UM_GameServiceManager.Instance.ShowAchievementsUI();
	}
	
	/// <summary>
	/// Any state other than CONNECTED starts a connect, including states that are not fully
	/// disconnected.
	/// </summary>
	public void ConnectGameServiceToggle() {
		//Checking current state
		if(UM_GameServiceManager.Instance.ConnectionSate == UM_ConnectionState.CONNECTED) {
			//if player already loged in service will disconnect it
			UM_GameServiceManager.Instance.Disconnect();
		} else {
			//if player loged out we will try to comect
			UM_GameServiceManager.Instance.Connect();
		}
	}

	public void Showleaderboard() {
		UM_GameServiceManager.Instance.ShowLeaderBoardsUI();
	}
}

/*
 * Initializes the Facebook SDK if needed and activates the app, stops game time while the SDK
 * hides the game, and shares a link whose text includes the distance and coin count read from
 * guiManager.
 */
using UnityEngine;
using Facebook.MiniJSON;

using Facebook.Unity;

public class FBManager : MonoBehaviour
{		
	public GUIManager guiManager;
	// Use this for initialization
	void Awake ()
	{
		// Setting up Facebook SDK...
		if(!FB.IsInitialized){
			// Init reports back through InitCallback, so activation for a fresh start happens
			// there; when the SDK is already initialized it is activated here instead.
			FB.Init(InitCallback, OnHideUnity);
		}else{
			FB.ActivateApp();
		}
	}

	private void InitCallback (){
		if(FB.IsInitialized){
			FB.ActivateApp();
		}else {
			Debug.Log("Failed to Initialize the Facebook SDK");
		}
	}

	void OnHideUnity (bool isGameShown){
		if(!isGameShown){
			//pause physics and music
			Time.timeScale = 0;
		}
		else{
			//resume physics and music
			Time.timeScale = 1;
		}
	}

	public void ShareHighScore(){

		FB.ShareLink(null ,"Wheelchair Challenge",
		             "Just ran "+guiManager.GetDistanceTravelled()+" meters off Mars and collected "+guiManager.GetCollectedCoins()+" gold like a boss. Download now: https://play.google.com/store/apps/details?id=com.pridarel.wheelchairchallenge",
		             new System.Uri("http://i.imgur.com/kZqveoS.png"));
	}
	
	
}

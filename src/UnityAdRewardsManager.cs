/*
 * Runs AdColony rewarded videos for a speed booster and a revive. Awake assigns the finish and
 * reward callbacks and configures the two zones. The Show methods switch which offer dialog is
 * visible, the Play methods start a video only when its zone reports one available, and
 * OnV4VCResult grants the matching reward after a successful video.
 */
using UnityEngine;

public class UnityAdRewardsManager : MonoBehaviour {

	public static UnityAdRewardsManager instance;

	public PowerupManager powerupManager;
	public GUIManager guiManager;
	public GameObject BoosterAdDialog;
	public GameObject ReviveAdDialog;

	public bool hasPlayedVideoAd;

	string zoneID = "rewardedVideoZone";
	string boostZoneID = "BOOST_ZONE_ID";
	string reviveZoneID = "REVIVE_ZONE_ID";

	public void Initialize(){

		//Set callbacks to the functions below.
		AdColony.OnVideoFinished = OnVideoFinished;   
		// The callbacks are assigned before Configure, so they are in place before any video can
		// run.
		AdColony.OnV4VCResult = OnV4VCResult; 
		
		AdColony.Configure("version:1.0.5,store:google", "ADCOLONY_APP_ID", new string[]{boostZoneID,reviveZoneID});
	}

	void Awake(){

		if(instance == null){
			instance = this;
		}

		Initialize();

	}

	public void HideBoosterAdDialog(){
		BoosterAdDialog.SetActive (false);
	}

	public void HideReviveAdDialog(){
		ReviveAdDialog.SetActive (false);
	}

	public void ShowBoosterAd(){
		BoosterAdDialog.SetActive (true);
		ReviveAdDialog.SetActive (false);
	}

	public void ShowReviveAd(){
		BoosterAdDialog.SetActive (false);
		ReviveAdDialog.SetActive (true);
	}

	public void PlayFreeBoosterAdVideo(){
		if(AdColony.IsV4VCAvailable(boostZoneID))
		{
			AdColony.ShowV4VC(false, boostZoneID);
		}else {
			Debug.Log("Booster Video is not yet available.");
		}
		
	}

	public void PlayFreeReviveAdVideo(){
		if(AdColony.IsV4VCAvailable(reviveZoneID))
		{
			AdColony.ShowV4VC(false, reviveZoneID);
		}
		else {
			Debug.Log("Revive video is not yet available.");
		}

	}

	void RewardFreeBooster(){		
		guiManager.PlayNormal ();
		powerupManager.ExtraSpeedFromAds ();
	}

	void RewardRevive(){
		guiManager.FreeRevivePlayer();
	}

	void OnVideoFinished (bool ad_was_shown){
		Debug.Log("On Video Finished");
	}

	void OnV4VCResult (bool success, string name, int amount){
		if(success){
			// The reward is picked by its name string, not by zone; any other name, and the
			// amount, grant nothing.
			if(name.Equals("Boost")){
				RewardFreeBooster();
			}else if(name.Equals("Revive")){
				RewardRevive();
			}
		}
		else {
			Debug.LogWarning("V4VC FAILED!");
		}
	}
}

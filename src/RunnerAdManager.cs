/*
 * Keeps an interstitial ad loaded and shows it on request. Start subscribes to the ad manager's
 * load, fail and close events, then initializes it and requests the first ad. Each close clears
 * the loaded flag and requests a replacement, so ShowInterstitialAd does nothing until a load
 * event has set the flag.
 */
using UnityEngine;
using System.Collections;

public class RunnerAdManager : MonoBehaviour 
{
	public static RunnerAdManager instance;
	public GameObject AdLoadingOverlay;

	/// <summary>
	/// Set only by the loaded event and cleared on close; a failed load leaves it false.
	/// </summary>
	private bool isInterstialAdLoaded;

	void Awake(){
		if(instance == null){
			instance = this;
		}
	}

	// Use this for initialization
	void Start () {

		UM_AdManager.OnInterstitialLoaded += HandleOnInterstitialLoaded;
		UM_AdManager.OnInterstitialLoadFail += HandleOnInterstitialLoadFail;
		UM_AdManager.OnInterstitialClosed += HandleOnInterstitialClosed;
		
		UM_AdManager.Instance.Init();
		
		UM_AdManager.Instance.LoadInterstitialAd();
	}

	void OnDestroy(){
		UM_AdManager.OnInterstitialLoaded -= HandleOnInterstitialLoaded;
		UM_AdManager.OnInterstitialLoadFail -= HandleOnInterstitialLoadFail;
		UM_AdManager.OnInterstitialClosed -= HandleOnInterstitialClosed;
	}

	private void HandleOnInterstitialClosed() {

		Debug.Log("HandleOnInterstitialClosed, Requesting New One.");
		isInterstialAdLoaded = false;

		UM_AdManager.Instance.LoadInterstitialAd();
	}

	private void HandleOnInterstitialLoadFail() {
		Debug.Log("HandleOnInterstitialLoadFail");
	}

	void HandleOnInterstitialLoaded() {
		Debug.Log("HandleOnInterstitialLoaded");
		isInterstialAdLoaded = true;
	}

	public void ShowInterstitialAd(){
		if(isInterstialAdLoaded){
			if(AdLoadingOverlay != null){
				// Stopping by name first makes a repeat call during the one-second overlay restart
				// the wait rather than run a second coroutine that would show the ad again.
				StopCoroutine("_showInterstialAdWithOverlay");
				StartCoroutine("_showInterstialAdWithOverlay");
			}else{
				UM_AdManager.Instance.ShowInterstitialAd();
			}
		}
	}

	IEnumerator _showInterstialAdWithOverlay(){
		AdLoadingOverlay.SetActive(true);
		yield return new WaitForSeconds(1f);
		AdLoadingOverlay.SetActive(false);

		UM_AdManager.Instance.ShowInterstitialAd();
	}
}

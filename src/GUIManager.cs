/*
 * Holds the run's distance and coin count for other managers to read, and resumes normal time,
 * also after hiding the revive dialog.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {

	public float distanceTravelled;
	public int collectedCoins;

	public int GetDistanceTravelled(){
		// The cast drops the fraction, so 1200.7 reads as 1200.
		return (int)distanceTravelled;
	}

	public int GetCollectedCoins(){
		return collectedCoins;
	}

	public void PlayNormal(){
		Time.timeScale = 1;
	}

	public void FreeRevivePlayer(){
		UnityAdRewardsManager.instance.HideReviveAdDialog();
		PlayNormal();
	}
}

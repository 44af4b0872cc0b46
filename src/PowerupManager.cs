/*
 * Grants extra speed for extraSpeedDuration seconds of game time through a coroutine that sets a
 * flag, waits, then clears it.
 */
using UnityEngine;
using System.Collections;

public class PowerupManager : MonoBehaviour {

	public float extraSpeedDuration = 5f;
	public bool hasExtraSpeed;

	public void ExtraSpeedFromAds(){
		// Stopping first makes a repeat grant restart the full duration, rather than letting an
		// older timer clear the flag early.
		StopCoroutine("_extraSpeed");
		StartCoroutine("_extraSpeed");
	}

	IEnumerator _extraSpeed(){
		hasExtraSpeed = true;
		Debug.Log("Extra speed on");
		yield return new WaitForSeconds(extraSpeedDuration);
		hasExtraSpeed = false;
		Debug.Log("Extra speed off");
	}
}

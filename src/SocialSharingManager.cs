/*
 * Forwards a high-score share request to the assigned FBManager.
 */
using UnityEngine;

public class SocialSharingManager : MonoBehaviour {

	public static SocialSharingManager instance;
	public FBManager fbManager;

	void Awake(){
		if(instance == null){
			instance = this;
		}
	}

	public void ShareToFacebookHighScore(){
		fbManager.ShareHighScore();
	}

}

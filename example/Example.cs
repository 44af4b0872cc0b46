// The start: does the engine's part, building the scene, calling Awake then Start, pressing the buttons read from standard input and letting frames pass.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Example {

	static void Main(string[] args){
		// The first argument is the distance and the second the coin count; both must be present
		// and parse, or Main throws.
		Dictionary<string, MonoBehaviour> scene = Scene(float.Parse(args[0]), int.Parse(args[1]));
		string line;
		while((line = Console.ReadLine()) != null){
			string[] button = line.Split('.');
			// Numbers are tested first because a time like 1.5 also splits into two parts; 1.5
			// seconds runs frames 0 to 89, which is 90 frames of 1/60 second.
			if(float.TryParse(line, out float seconds)){
				for(int frame = 0; frame < seconds * 60; frame++){
					MonoBehaviour.Frame(1f / 60);
				}
			}else if(button.Length == 2 && scene.ContainsKey(button[0])){
				// A line like GUIManager.PlayNormal calls that method on the manager whose class
				// name matches.
				scene[button[0]].SendMessage(button[1]);
			}else{
				Debug.Log("No such button: " + line);
			}
		}
	}

	public static Dictionary<string, MonoBehaviour> Scene(float distance, int coins){
		GUIManager guiManager = new GUIManager { distanceTravelled = distance, collectedCoins = coins };
		PowerupManager powerupManager = new PowerupManager();
		FBManager fbManager = new FBManager { guiManager = guiManager };
		MonoBehaviour[] managers = {
			guiManager, powerupManager, fbManager, new LeaderboardManager(),
			new RunnerAdManager { AdLoadingOverlay = new GameObject("AdLoadingOverlay") },
			new SocialSharingManager { fbManager = fbManager },
			new UnityAdRewardsManager { guiManager = guiManager, powerupManager = powerupManager,
				BoosterAdDialog = new GameObject("BoosterAdDialog"), ReviveAdDialog = new GameObject("ReviveAdDialog") }
		};
		// All Awake calls finish before any Start, so a Start can use what any manager set up in
		// its Awake.
		foreach(MonoBehaviour manager in managers){
			manager.SendMessage("Awake");
		}
		foreach(MonoBehaviour manager in managers){
			manager.SendMessage("Start");
		}
		return managers.ToDictionary(manager => manager.GetType().Name);
	}
}

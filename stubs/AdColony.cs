// Stand-in for the AdColony rewarded-video network: no video is played; each zone's reward is set below as the network's dashboard would set it.
using System;
using System.Collections.Generic;

public static class AdColony {
	public static Action<bool> OnVideoFinished;
	public static Action<bool, string, int> OnV4VCResult;
	public static Dictionary<string, string> rewards = new Dictionary<string, string> { { "BOOST_ZONE_ID", "Boost" }, { "REVIVE_ZONE_ID", "Revive" } };
	static string[] zones = new string[0];

	public static void Configure(string version, string appId, string[] zoneIds){
		zones = zoneIds;
	}

	public static bool IsV4VCAvailable(string zone){
		return Array.IndexOf(zones, zone) >= 0 && rewards.ContainsKey(zone);
	}

	public static void ShowV4VC(bool popup, string zone){
		OnVideoFinished(true);
		OnV4VCResult(true, rewards[zone], 1);
	}
}

/*
 * xUnit tests that build a fresh scene for each test through Example.Scene and judge the managers
 * by what they write to the console. Log points standard output at a StringWriter around one
 * action and returns the text, so most checks compare exact log lines. Tests share static state
 * such as the time scale, the coroutine list and the rewards singleton, which is why parallel runs
 * are disabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Facebook.Unity;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests {
	Dictionary<string, MonoBehaviour> scene;

	public Tests(){
		// The instance is static and outlives each test, so it is reset before a new scene is
		// built.
		UnityAdRewardsManager.instance = null;
		scene = Example.Scene(1200.7f, 35);
	}

	T Get<T>() where T : MonoBehaviour {
		return (T)scene[typeof(T).Name];
	}

	static string Log(Action act){
		StringWriter output = new StringWriter();
		// Output is not restored afterwards; later writes keep going to this writer until another
		// Log call replaces it.
		Console.SetOut(output);
		act();
		return output.ToString();
	}

	[Fact]
	public void FacebookIsInitialisedOnceThenOnlyActivated(){
		// With the flag cleared, the first scene must initialise Facebook; the second finds it set
		// and may only activate the app.
		FB.IsInitialized = false;
		Assert.Contains("Facebook SDK initialised\nFacebook app activated", Log(() => Example.Scene(1, 1)));
		Assert.StartsWith("Facebook app activated\nGame services", Log(() => Example.Scene(1, 1)));
	}

	[Fact]
	public void SharingTheRunPausesTheGameUnderTheDialog(){
		string log = Log(() => Get<FBManager>().ShareHighScore());
		// The distance shows as 1200, not 1200.7, because GetDistanceTravelled truncates; the log
		// must open with the pause and end with the resume.
		Assert.Matches("^Time scale 0\n.*Just ran 1200 meters off Mars and collected 35 gold.*\nTime scale 1\n$", log);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SocialSharingSharesTheSameRun(){
		Assert.Equal(Log(() => Get<FBManager>().ShareHighScore()), Log(() => Get<SocialSharingManager>().ShareToFacebookHighScore()));
	}

	[Fact]
	public void GameServicesConnectAtStartAndToggle(){
		UM_GameServiceManager.Instance.ConnectionSate = UM_ConnectionState.DISCONNECTED;
		Assert.Equal("Game services CONNECTED\n", Log(() => Get<LeaderboardManager>().SendMessage("Awake")));
		Assert.Equal("Game services DISCONNECTED\nGame services CONNECTED\n", Log(() => {
			Get<LeaderboardManager>().ConnectGameServiceToggle();
			Get<LeaderboardManager>().ConnectGameServiceToggle();
		}));
	}

	[Fact]
	public void AchievementsAndLeaderboardsShowTheirUI(){
		Assert.Equal("Achievements UI, CONNECTED\nLeaderboards UI, CONNECTED\n", Log(() => {
			Get<LeaderboardManager>().ShowAchievements();
			Get<LeaderboardManager>().Showleaderboard();
		}));
	}

	[Fact]
	public void InterstitialShowsAfterOneSecondOfOverlayThenLoadsAnother(){
		Assert.Equal("AdLoadingOverlay shown\n", Log(() => Get<RunnerAdManager>().ShowInterstitialAd()));
		// Half a second of frames gives no output, so the overlay must stay up a full second
		// before the ad shows.
		Assert.Equal("", Log(() => MonoBehaviour.Frame(0.5f)));
		string shown = Log(() => MonoBehaviour.Frame(0.5f));
		Assert.Matches("^AdLoadingOverlay hidden\nInterstitial ad shown\nHandleOnInterstitialClosed.*\nHandleOnInterstitialLoaded\n", shown);
		// After OnDestroy on the old manager, a new scene's ad must give exactly the same log,
		// with no extra lines.
		Get<RunnerAdManager>().SendMessage("OnDestroy");
		scene = Example.Scene(1200.7f, 35);
		Get<RunnerAdManager>().ShowInterstitialAd();
		Assert.Equal(shown, Log(() => MonoBehaviour.Frame(1)));
		RunnerAdManager notLoaded = new RunnerAdManager { AdLoadingOverlay = new GameObject("AdLoadingOverlay") };
		Assert.Equal("", Log(() => notLoaded.ShowInterstitialAd()));
	}

	[Fact]
	public void RewardDialogsAreExclusive(){
		UnityAdRewardsManager rewards = Get<UnityAdRewardsManager>();
		Assert.Equal("BoosterAdDialog shown\nReviveAdDialog hidden\nBoosterAdDialog hidden\nReviveAdDialog shown\nReviveAdDialog hidden\nBoosterAdDialog hidden\n", Log(() => {
			rewards.ShowBoosterAd();
			rewards.ShowReviveAd();
			rewards.HideReviveAdDialog();
			rewards.HideBoosterAdDialog();
		}));
	}

	[Fact]
	public void BoosterVideoGivesExtraSpeedForItsDuration(){
		// Frame subtracts seconds times the time scale, so the flag clears at 4.9 + 0.1 = 5
		// seconds only if the reward has set the scale back from 0.
		Time.timeScale = 0;
		Get<UnityAdRewardsManager>().ShowBoosterAd();
		Get<UnityAdRewardsManager>().PlayFreeBoosterAdVideo();
		Assert.True(Get<PowerupManager>().hasExtraSpeed);
		MonoBehaviour.Frame(4.9f);
		Assert.True(Get<PowerupManager>().hasExtraSpeed);
		MonoBehaviour.Frame(0.1f);
		Assert.False(Get<PowerupManager>().hasExtraSpeed);
	}

	[Fact]
	public void ReviveVideoHidesTheReviveDialogAndPlaysOn(){
		Time.timeScale = 0;
		Get<UnityAdRewardsManager>().ShowReviveAd();
		Get<UnityAdRewardsManager>().PlayFreeReviveAdVideo();
		Assert.False(Get<UnityAdRewardsManager>().ReviveAdDialog.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void VideoNotAvailableIsOnlyLogged(){
		// An empty zone list makes IsV4VCAvailable false for both zones.
		AdColony.Configure("", "", new string[0]);
		Assert.Equal("Booster Video is not yet available.\nRevive video is not yet available.\n", Log(() => {
			Get<UnityAdRewardsManager>().PlayFreeBoosterAdVideo();
			Get<UnityAdRewardsManager>().PlayFreeReviveAdVideo();
		}));
	}

	[Fact]
	public void FailedOrUnknownRewardGrantsNothing(){
		Assert.Equal("V4VC FAILED!\n", Log(() => {
			// A failed result and a reward name that is not known both reach the handler; only the
			// failure may log.
			AdColony.OnV4VCResult(false, "Revive", 1);
			AdColony.OnV4VCResult(true, "Gold", 1);
		}));
	}
}

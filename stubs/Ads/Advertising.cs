// Stand-in for the ad service: no ad is ever available here, so every request answers so.
using System;

/// <summary>
/// Each check answers false, the wait is TimeSpan.MaxValue, and a show request calls onDone at once
/// with NoAdAvailable.
/// </summary>
public static class Advertising
{
	public enum AdResult
	{
		Finished,
		Skipped,
		Failed,
		NoInternetConnection,
		InitNotSuccessfulYet,
		NoAdAvailable,
		NoInitalAdAvailabilityEventYet,
		EntryPointOutOfAds,
		ShowVideoTimeouted,
		Capped,
	}

	public static bool IsAdOrInterstitialAvailable(string entrypointId) { return false; }
	public static bool IsPlayerEligibleForAd(string entrypointId) { return false; }
	public static bool HasUnclaimedReward(string entrypointId) { return false; }
	public static bool ClaimReward(string entrypointId) { return false; }
	public static TimeSpan GetTimeUntilAdAvailable(string entrypointId) { return TimeSpan.MaxValue; }
	public static void ShowAdOrInterstitial(Action<AdResult> onDone, string entrypointId) { onDone?.Invoke(AdResult.NoAdAvailable); }
}

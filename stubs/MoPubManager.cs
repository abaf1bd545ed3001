// Stand-in for the MoPub ad SDK: it logs what it would do; no ad network is reached.
using UnityEngine;

public static class MoPubManager
{
	public static string interstitial_GO = "interstitial_GO";
	public static string interstitial_MM = "interstitial_MM";

	public static void Load_Interstitial (string adUnitId) => Debug.Log("Ad: load " + adUnitId);
	public static void Show_Interstitial (string adUnitId) => Debug.Log("Ad: show " + adUnitId);
}

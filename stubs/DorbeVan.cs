// Stand-in for the ad service (DorbeVan): it shows no ad, and prints one line naming the ad that
// was asked for. Written for this project from its callers.
using UnityEngine;

public static class DorbeVan
{
	public enum TeldetixAdPostion { Bottom }

	public static void ShowInterstitial ()
	{
		Engine.Print ("[ad] interstitial");
	}

	public static void ShowUnityAd ()
	{
		Engine.Print ("[ad] video");
	}

	public static void ShowAddBanner (TeldetixAdPostion position)
	{
		Engine.Print ("[ad] banner " + position);
	}
}

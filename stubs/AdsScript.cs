// A plain stand-in for the bridge to the ad network, which is not rebuilt here: it shows no ad and
// only logs which ad was asked for.
using UnityEngine;

public static class AdsScript
{
    public static void ShowAdOnLevelFail() => Debug.Log("Ad asked for: level fail");
    public static void ShowAdOnLevelCompleteOrPause() => Debug.Log("Ad asked for: level complete or pause");
}

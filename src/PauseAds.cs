/*
 * Asks AdsScript to show its level-complete-or-pause ad once, when this component's Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseAds : MonoBehaviour
{
    void Start()
    {
        AdsScript.ShowAdOnLevelCompleteOrPause();
    }
}

/*
 * Asks AdsScript to show its level-fail ad once, when this component's Start runs.
 */
using UnityEngine;

public class FailPenalAds : MonoBehaviour
{
    void Start()
    {
        AdsScript.ShowAdOnLevelFail();
    }
}

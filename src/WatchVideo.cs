/*
 * Shows Unity Ads videos: immediately if ready, after waiting until ready, or as a rewarded video
 * whose result is only logged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class WatchVideo : MonoBehaviour
{
    string googleID = "UNITY_ADS_GAME_ID";

    // Use this for initialization
    void Start()
    {
        // The second argument enables test mode.
        Advertisement.Initialize(googleID, true);
    }

    [ContextMenu("Show")]
    public void ShowVideo() {
        // Does nothing if the ad is not ready yet.
        if (Advertisement.IsReady("whitehallcasebook"))
        {
            Advertisement.Show("whitehallcasebook");
        }
    }

    IEnumerator ShowAdWhenReady() {
        // Polls once per frame, with no timeout, until the placement is ready.
        while (!Advertisement.IsReady("whitehallcasebook"))
            yield return null;
        Advertisement.Show("whitehallcasebook");
    }

    public void Watch() {
        StartCoroutine(ShowAdWhenReady());
    }

    public void ShowRewardedVideo() {
        // FINISHED / SKIPPED / FAILED
        var options = new ShowOptions { resultCallback = HandleShowResult };
        // No readiness check here; HandleShowResult receives the outcome.
        Advertisement.Show("rewardedVideo", options);
    }

    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }
}

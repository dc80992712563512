/*
 * Grants coins, stored in PlayerPrefs under coin, in two ways: a one-time code typed into input,
 * and a rewarded video ad. Start turns the code controls off when promo is already 1, so the code
 * works once per saved profile. Both paths read the stored balance just before adding to it,
 * rather than trusting the coin field cached in Start.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;

public class Promo : MonoBehaviour {
    public InputField input;
    int coin;
    public GameObject error;
    public Button btn;
    public Button watch;
	// Use this for initialization
	void Start () {
        coin = PlayerPrefs.GetInt("coin");
        if (PlayerPrefs.GetInt("promo") == 1)
        {
            input.interactable = false;
            btn.interactable = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void ok()
    {
        // Exact, case-sensitive match. On a miss the error object shows and the field clears for
        // another try.
        if(input.text == "cami")
        {
            error.SetActive(false);
            coin = PlayerPrefs.GetInt("coin");
            PlayerPrefs.SetInt("coin", coin + 10000);
            input.text = string.Empty;
            input.interactable = false;
            btn.interactable = false;
            PlayerPrefs.SetInt("promo", 1);
        }
        else
        {
            error.SetActive(true);
            input.text = string.Empty;
        }
    }


    public void ShowVideo()
    {
        // When no ad is ready nothing happens and watch stays enabled.
        if (Advertisement.IsReady())
        {
            // Disabled while the ad runs; its result callback enables it again.
            watch.interactable = false;
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only Finished pays 500 coins and saves at once. Every listed result re-enables watch.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                watch.interactable = true;
                Debug.Log("The ad was successfully shown");
                int coin = PlayerPrefs.GetInt("coin");
                PlayerPrefs.SetInt("coin", coin + 500);
                PlayerPrefs.Save();
                break;
            case ShowResult.Skipped:
                watch.interactable = true;
                Debug.Log("The ad was skipped");
                break;
            case ShowResult.Failed:
                watch.interactable = true;
                Debug.LogError("Error");
                break;
        }
    }
}

/*
 * Runs the money and progress display. Every five seconds a coroutine charges five seconds of
 * electricity against GameManager.revenue and calls UpdateScore. UpdateScore adds revenue to
 * score, updates exponential moving averages of revenue, waste and input, and resets those
 * per-period counters to zero. The smoothed revenue sets the player level, and the waste-to-input
 * ratio sets the HEBonus multiplier. AchievementsCheck then reports thresholds through the Social
 * API and remembers each ID so it is sent only once per instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GooglePlayGames;
using System.Collections.Generic;

public class StatusBar : MonoBehaviour {

    // Time (in seconds) used for averages.
    private int timePeriods;
    /// <summary>
    /// True while a FadeOutText run is pending, so UpdateScore restarts the fade instead of
    /// starting a second one.
    /// </summary>
    private bool running;
    private float rateScore;
    private float inputRate;
    private float wasteRate;
    private float effRate;
    private float emaSmoothingFactor2 = 1f;
    /// <summary>
    /// Static so other scripts can read the current multiplier; it is reset to 1 whenever
    /// efficiency is below 95%.
    /// </summary>
    public static float HEBonus = 1f;
    /// <summary>
    /// Set in Start to 2/(1+60), about 0.0328, so each new revenue sample carries roughly 3% of the
    /// weight in the average.
    /// </summary>
    private float emaSmoothingFactor;
    /// <summary>
    /// IDs already reported in this session; the list starts empty each time the component is
    /// created.
    /// </summary>
    List<string> achievementsGot = new List<string>();

    void Start () {
	    
	    rateScore = 0f;
	    wasteRate = 0f;
	    inputRate = 0f;

	    // Time (in seconds) used for averages.
	    timePeriods = 60;
	    // Exponential Moving Average (EMA) smoothing factor.
	    emaSmoothingFactor = 2f / (1f + timePeriods);
	    // smoothing factor for the waste and input averages
	    emaSmoothingFactor2 = 2f / 61f;

	    StartCoroutine ("ScoreTracking");

        // Coroutines are started by string name so UpdateScore can stop this one with
        // StopCoroutine using the same name.
        StartCoroutine("FadeOutText");
        GameObject.Find("PlayerLevelText").GetComponent<Text>().text = "L " + GameManager.playerLevel.ToString();
        // Hides the level notification almost immediately; it fades back in on a level up.
        GameObject.Find("LevelNotifImage").GetComponent<Image> ().CrossFadeAlpha (0f, .1f, true);
        // This first call also adds any revenue already accumulated and resets the counters.
        UpdateScore();
    }

    public void UpdateScore() {
        // Add payment to the store.
        GameManager.score += GameManager.revenue;
        // calc waste rate
        wasteRate = GameManager.waste * emaSmoothingFactor2 + wasteRate * (1 - emaSmoothingFactor2);
        // EMA step: with a factor of about 0.0328, a previous inputRate of 100 and a new
        // initialValue of 200 give 200·0.0328 + 100·0.9672 ≈ 103.3.
        inputRate = GameManager.initialValue * emaSmoothingFactor2 + inputRate * (1 - emaSmoothingFactor2);
       	// Calculate rates
		rateScore = GameManager.revenue * emaSmoothingFactor + rateScore * (1 - emaSmoothingFactor);
		// first set of operations for efficiency.
		// set opacity of score boxes to 100
		GameObject.Find ("CashNotificationPannel").GetComponent<Image> ().CrossFadeAlpha (1f, 0.5f, true);
		GameObject.Find ("CashUpdate").GetComponent<Text> ().CrossFadeAlpha (1f, 0.5f, true);

		// IEnumenator check
		if (running) {
			// Restarting the fade keeps the cash notice visible for a full second after the latest
			// update.
			StopCoroutine("FadeOutText");
			StartCoroutine("FadeOutText");
			running = true;
		} else {
			StartCoroutine("FadeOutText");
			running = true;
		}

        // Player level updater.
        if (GameManager.playerLevel < Mathf.FloorToInt(rateScore / 2.5f) && GameManager.playerLevel != -1)
        {
            // This runs only when floor(rateScore / 2.5) exceeds the current level and the level
            // isn't -1, so levels only rise; for example, a rateScore of 12.4 gives level 4.
            GameObject.Find("LevelNotifImage").GetComponent<AudioSource>().Play();
            GameObject.Find ("LevelNotifImage").GetComponent<Image> ().CrossFadeAlpha (1f, 0.5f, true);
            GameManager.playerLevel = Mathf.FloorToInt(rateScore / 2.5f);
            GameObject.Find("PlayerLevelText").GetComponent<Text>().text = "L " + GameManager.playerLevel.ToString(); 
			// Tells the shop content to recheck which machines are unlocked at the new level.
			GameObject.Find ("ShopContent").GetComponent<LevelUpdateStoreCheck>().LevelUpdateTrigger();
			StartCoroutine ("FadeOutLevel");
			// Upload the score.
			GameManager.AddScoreToLeaderboard ("LEADERBOARD_ID_PLAYER_LEVEL", GameManager.playerLevel);
        }

        //  0-> 0%    1->100%  5%->95% 
        if ((1 - Mathf.Clamp01 (wasteRate / inputRate))* 100 >= 95f) {
            // Efficiency is 1 - clamp01(waste/input). InverseLerp maps 0.95 to 1 onto 0 to 1, and
            // the result is halved and added to 1; for example, 0.98 gives 1 + 0.6/2 = 1.30.
            HEBonus = 1f + (Mathf.InverseLerp (0.95f, 1f, (1 - Mathf.Clamp01 (wasteRate / inputRate)))/2); // Range from 1 to 1.5
            GameObject.Find ("HEScoreMultiText").GetComponent<Text>().text = "HE Bonus: " + HEBonus.ToString ("F2") + "x";
			GameObject.Find ("HENotificationPannel").GetComponent<Image> ().CrossFadeAlpha (1f, 0.5f, true);
			GameObject.Find ("HEScoreMultiText").GetComponent<Text> ().CrossFadeAlpha (1f, 0.5f, true);
        } else {
            // Below 95% efficiency the bonus falls straight back to 1 and the panel fades out.
            HEBonus = 1f;
            GameObject.Find ("HENotificationPannel").GetComponent<Image> ().CrossFadeAlpha (0f, 0.5f, true);
			GameObject.Find ("HEScoreMultiText").GetComponent<Text> ().CrossFadeAlpha (0f, 0.5f, true);
        }

        GameObject.Find("PlayerLevelText").GetComponent<Text>().text = "L " + GameManager.playerLevel.ToString();

        // Reset change values.
        GameManager.revenue = 0;
        // Zeroing these counters makes each UpdateScore use only what built up since the previous
        // call.
        GameManager.initialValue = 0;
        GameManager.waste = 0;
        // Display player stats
        GameObject.Find("CashText").GetComponent<Text>().text = "$" + GameManager.score.ToString("F0");
        GameObject.Find("ElectricCostText").GetComponent<Text>().text = "$" + GameManager.electricityRate.ToString("F1") + "/sec";
        GameObject.Find("BurnRateText").GetComponent<Text>().text = "$" + rateScore.ToString("F2") + "/sec";
        // Clamping keeps the shown value between 0% and 100%; for example, a waste rate of 10
        // against an input rate of 200 shows 95.00%.
        GameObject.Find("EfficiencyText").GetComponent<Text>().text = ((1 - Mathf.Clamp01(wasteRate / inputRate)) * 100).ToString("F2") + "%";
    }

    /// <summary>
    /// Holds the cash notice for one second, fades it over one second, then blanks the text and
    /// clears running so the next update starts a fresh fade.
    /// </summary>
    private IEnumerator FadeOutText () {
		yield return new WaitForSeconds (1f);
		
		// Display cash changes
		GameObject.Find ("CashNotificationPannel").GetComponent<Image> ().CrossFadeAlpha (0f, 1f, true);
		GameObject.Find ("CashUpdate").GetComponent<Text> ().CrossFadeAlpha (0f, 1f, true);
		yield return new WaitForSeconds (0.75f);
		GameObject.Find ("CashUpdate").GetComponent<Text> ().text = "       ";
		running = false;
	}


    /// <summary>
    /// Fades the level notification one second after a level up.
    /// </summary>
    private IEnumerator FadeOutLevel () {
		yield return new WaitForSeconds (1f);
		GameObject.Find ("LevelNotifImage").GetComponent<Image> ().CrossFadeAlpha (0f, 1f, true);
	}

    IEnumerator ScoreTracking () {
        while (true) {
            // Each cycle subtracts five seconds of electricity cost before banking; a rate of 2.5
            // removes 12.5 from revenue.
            yield return new WaitForSeconds (5f);

            // remove cost
            GameManager.revenue -= GameManager.electricityRate * 5;

            UpdateScore(); 
            AchievementsCheck ();
        }
    }

    public void AchievementsCheck () {
        // round rateScore
        int intRateScore = Mathf.RoundToInt (rateScore);
        int intElRate = Mathf.RoundToInt (GameManager.electricityRate);

        // The checks are independent, so a single call can report several achievements; for
        // example, a rate of 250 reports the 5, 50 and 200 ones.
        if (intRateScore >= 5) {
            UnlockAchievement ("ACHIEVEMENT_ID_RATE_5");
        }
        if (intRateScore >= 50) {
            UnlockAchievement ("ACHIEVEMENT_ID_RATE_50");
        }
        if (intRateScore <= -30) {
            UnlockAchievement ("ACHIEVEMENT_ID_RATE_MINUS_30");
        }
        if (intRateScore >= 200) {
            UnlockAchievement ("ACHIEVEMENT_ID_RATE_200");
        }
        if (intRateScore >= 500) {
            UnlockAchievement ("ACHIEVEMENT_ID_RATE_500");
        }
        if (intRateScore >= 2000) {
            UnlockAchievement ("ACHIEVEMENT_ID_RATE_2000");
        }
        if (intElRate >= 50) {
            UnlockAchievement ("ACHIEVEMENT_ID_ELECTRIC_50");
        }
        if (intElRate >= 75) {
            UnlockAchievement ("ACHIEVEMENT_ID_ELECTRIC_75");
        }
        if (GameManager.score >= 1000000000) {
            UnlockAchievement ("ACHIEVEMENT_ID_SCORE_BILLION");

        }
    }

    public void UnlockAchievement (string id) {
        // The ID is added to the list whatever the report's outcome, since the callback result is
        // ignored; it is never sent again in this session.
        if(!achievementsGot.Contains(id)) {
            Social.ReportProgress (id, 100.0f, (bool success)  => {
            });
            Debug.Log ("Achivement Submitted");
            achievementsGot.Add (id);
        }
    }

}

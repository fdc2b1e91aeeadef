/*
 * Keeps one best score in PlayerPrefs under "BestScore", either as seconds where lower is better
 * or as points where higher is better, chosen by isTime. Awake loads the stored value before any
 * Start runs, Start shows it, UpdateCurrentScore fills the running and end-game labels, and
 * SaveRecords stores a new record.
 */
using UnityEngine;
using UnityEngine.UI;

public class BestScore : MonoBehaviour {

	#region Values and links

	public static BestScore Instance;

	[Header("Best Score")]
	public bool clearPlayerPrefs;
	public bool isTime;
	public int bestScore;
	[Header("ScoreLabels")]
	public UILabel bestScoreLabel;
	public UILabel currentScoreLabel;
	public UILabel endGameScoreLabel;

	#endregion
	#region Main functions

	void Awake()
	{
		Instance = this;
		// In time mode the fallback is 1800 seconds, so with nothing stored a first finish at or
		// under 30:00 counts as a record.
		if(isTime)
			bestScore = PlayerPrefs.GetInt("BestScore", 1800);
		else
			bestScore = PlayerPrefs.GetInt("BestScore", 0);
	}

	void Start()
	{
		UpdateBestScoreLabel();
	}

	void UpdateBestScoreLabel()
	{
		if(bestScoreLabel != null)
		{
			if(isTime)
			{
				// Example: 125 seconds gives 2 minutes and 5 seconds, shown as 02:05.
				int tmpSeconds = bestScore % 60; // Seconds calculation//
				int tmpMinutes = bestScore / 60; // Minutes calculation//
				bestScoreLabel.text = string.Format("{0:00}:{1:00}",tmpMinutes, tmpSeconds);

			}
			else
				bestScoreLabel.text = bestScore.ToString();
		}
	}

	public void UpdateCurrentScore(int currentScore)
	{
		if(isTime)
		{
			int tmpSeconds = currentScore % 60; // Seconds calculation//
			int tmpMinutes = currentScore / 60; // Minutes calculation//
			endGameScoreLabel.text = string.Format("Your time: {0:00}:{1:00}",tmpMinutes, tmpSeconds);
		
		}
		else {
			currentScoreLabel.text = currentScore.ToString();
			
			endGameScoreLabel.text = "SCORE: " + currentScore.ToString ();
		}
	}

	public void SaveRecords(int currentScore)
	{
		if(isTime)
		{
			// Ties also overwrite the stored value. Neither bestScore nor the label is updated
			// here, so the new record shows only after the next load.
			if(currentScore <= bestScore)
			{
				PlayerPrefs.SetInt("BestScore", currentScore);
			}
		}
		else
		{
			if(currentScore >= bestScore)
			{
				PlayerPrefs.SetInt("BestScore", currentScore);
			}
		}
	}

	#endregion

}

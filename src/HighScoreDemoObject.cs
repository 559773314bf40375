/*
 * Shows an IMGUI panel where the player can edit a name and submit a score loaded from saved
 * preferences, and swaps that panel for the high-score listing when View is pressed. Start seeds
 * the name and score from PlayerPrefs and requests the scores once. OnGUI uses showGUI to choose
 * between the panel and a lone Back button.
 */
using UnityEngine;
using System;


[Serializable]
public class HighScoreDemoObject : MonoBehaviour {
	public crHighscores HighScores;
	public string PlayerName;
	int minScore = 500;
	int score;
	float submitDelay;
	int lastScore;
	Rect demoArea = new Rect(20, 20, 200, 165);
	bool showGUI = true;
	int toreachBestScore;
	public virtual void Start (){
		// The saved best distance is a float, so it is rounded to the nearest integer before it is
		// used as the score.
		toreachBestScore = Mathf.RoundToInt(PlayerPrefs.GetFloat("BestDistance"));
		PlayerName = PlayerPrefs.GetString("UserName");
		score = toreachBestScore;
		Debug.Log (toreachBestScore);
		Debug.Log (PlayerName);
		if (toreachBestScore > score) {
			PlayerName = PlayerPrefs.GetString("UserName");
			StartCoroutine(HighScores.SubmitScore(PlayerName, score));
		}
		StartCoroutine(HighScores.GetScores());
	}
	public virtual void OnGUI (){
		if (!showGUI) {
			if (GUI.Button(new Rect(10, 10, 50, 30), "Back")) {
				// Back clears scriptEnabled on the score component and brings the panel back on
				// the next OnGUI pass.
				HighScores.scriptEnabled = false;
				showGUI = true;
			}
		}
		else {
			// Every control drawn after this line stays disabled until Time.time passes
			// submitDelay.
			GUI.enabled = Time.time > submitDelay;
			GUI.Box(demoArea, "High Scores demo");
			GUI.BeginGroup(demoArea);
			GUI.Label(new Rect(10, 40, 80, 25), "Player");
			GUI.Label(new Rect(10, 75, 80, 25), "Score");
			PlayerName = GUI.TextField(new Rect(100, 40, 80, 25), PlayerName);
			GUI.Label(new Rect(100, 75, 80, 25), score.ToString());
			if (GUI.Button(new Rect(10, 110, 80, 35), "Submit")) {
				toreachBestScore = Mathf.RoundToInt(PlayerPrefs.GetFloat("BestDistance"));
				// The stored best is read again here, and the score from Start is submitted only
				// when that stored value does not exceed it.
				if (toreachBestScore <= score)
				StartCoroutine(HighScores.SubmitScore(PlayerName, score));
			}
			if (GUI.Button(new Rect(100, 110, 80, 35), "View")) {
				StartCoroutine(HighScores.GetScores());
				showGUI = false;
			}
			GUI.EndGroup();
		}
	}
	public HighScoreDemoObject () {
		lastScore = score;
	}
}

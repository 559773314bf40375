/*
 * Shows a demo panel that submits a random score under an editable player name, and can switch to
 * the leaderboard listing. Each submit locks the controls for three seconds and draws a new score.
 */
using UnityEngine;
using System;



[Serializable]
public class LoaderBoardDemoObject : MonoBehaviour {
	public crLeaderboard Leaderboard;
	public string PlayerName;
	int minScore;
	int score;
	float submitDelay;
	Rect demoArea;
	bool showGUI;
	public virtual void Start (){
		GenerateRandomScore();
	}
	public virtual void GenerateRandomScore (){
		// The integer overload of Range excludes its upper bound, so scores fall between minScore
		// (500) and 899999.
		score = UnityEngine.Random.Range(minScore, 900000);
	}
	public virtual void OnGUI (){
		if (!showGUI) {
			if (GUI.Button(new Rect(10, 220, 50, 30), "Back")) {
				Leaderboard.scriptEnabled = false;
				showGUI = true;
			}
		}
		else {
			GUI.enabled = Time.time > submitDelay;
			GUI.Box(demoArea, "Leader boards demo");
			GUI.BeginGroup(demoArea);
			GUI.Label(new Rect(10, 40, 80, 25), "Player");
			GUI.Label(new Rect(10, 75, 80, 25), "Score");
			PlayerName = GUI.TextField(new Rect(100, 40, 80, 25), PlayerName);
			GUI.Label(new Rect(100, 75, 80, 25), score.ToString());
			if (GUI.Button(new Rect(10, 110, 80, 35), "Submit")) {
				StartCoroutine(Leaderboard.SubmitScore(PlayerName, score));
				// GUI.enabled is tied to this value, so a Submit at time 10 keeps every control
				// disabled until time 13 has passed.
				submitDelay = Time.time + 3;
				GenerateRandomScore();
			}
			if (GUI.Button(new Rect(100, 110, 80, 35), "View")) {
				StartCoroutine(Leaderboard.GetScores());
				showGUI = false;
			}
			GUI.EndGroup();
		}
	}
	/// <summary>
	/// Sets the field defaults, so the panel starts visible at (20, 220).
	/// </summary>
	public LoaderBoardDemoObject () {
		PlayerName = "Player 1";
		minScore = 500;
		demoArea = new Rect(20, 220, 200, 165);
		showGUI = true;
	}
}

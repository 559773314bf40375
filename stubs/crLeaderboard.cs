// Stand-in for the score board asset's boards and their score server: the scores stay in the board's memory.
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class crLeaderboard : MonoBehaviour {
	public bool scriptEnabled;
	List<(string name, int score)> scores = new();
	(string name, int score)[] fetched = {};
	public virtual IEnumerator SubmitScore (string playerName, int score){
		scores.Add((playerName, score));
		yield break;
	}
	public virtual IEnumerator GetScores (){
		fetched = scores.OrderByDescending(s => s.score).ToArray();
		scriptEnabled = true;
		yield break;
	}
	public virtual void OnGUI (){
		if (!scriptEnabled) return;
		for (int i = 0; i < fetched.Length; i++) {
			GUI.Label(new Rect(240, 20 + 25 * i, 200, 25), (i + 1) + ". " + fetched[i].name + " " + fetched[i].score);
		}
	}
}
public class crHighscores : crLeaderboard {}

// Example host: plays one demo scene, a frame of one second per input line.
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

static class Program {
	/// <summary>
	/// Every object the host built, in creation order; each message is sent in this order, and the
	/// GUITexture report walks it too.
	/// </summary>
	static List<GameObject> scene = new();
	static GameObject Make (string name){
		GameObject o = new GameObject(name);
		scene.Add(o);
		return o;
	}
	/// <summary>
	/// For arrows, each of the two button objects gets a GUITexture and a SwitchAnim aimed at the
	/// arrows object; only the right button is shown at first.
	/// </summary>
	static void Build (string name){
		GameObject o = Make(name);
		if (name == "fade") o.AddComponent<FadeOutCamera>().fadeTexture = new Texture();
		if (name == "highscores") o.AddComponent<HighScoreDemoObject>().HighScores = o.AddComponent<crHighscores>();
		if (name == "leaderboard") o.AddComponent<LoaderBoardDemoObject>().Leaderboard = o.AddComponent<crLeaderboard>();
		if (name != "arrows") return;
		o.AddComponent<Animator>();
		o.AddComponent<AnimationManager>();
		foreach (string button in new[] { "leftButton", "rightButton" }) {
			GameObject b = Make(button);
			b.AddComponent<GUITexture>().enabled = button == "rightButton";
			b.AddComponent<SwitchAnim>().target = o;
		}
	}
	static void Send (string message, IEnumerable<GameObject> objects){
		// Calls the named method by reflection, public or not, on each enabled MonoBehaviour,
		// skipping scripts without it; GUI state is reset before each script so one script's alpha
		// or disabled state does not carry into the next.
		foreach (MonoBehaviour script in objects.SelectMany(o => o.GetComponents<MonoBehaviour>())) {
			if (!script.enabled) continue;
			GUI.enabled = true;
			GUI.color = new Color { a = 1 };
			script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
		}
	}
	static void Main (string[] args){
		foreach (string pref in args.Skip(1)) {
			// Each argument after the scene name is key=value, split at the first '=' only, so a
			// value may itself contain '='.
			string[] pair = pref.Split('=', 2);
			PlayerPrefs.SetString(pair[0], pair[1]);
		}
		Build(args[0]);
		Send("Start", scene);
		string line;
		while ((line = Console.ReadLine()) != null) {
			Console.WriteLine("> " + line);
			Time.deltaTime = 1;
			Time.time += 1;
			GUI.clicked = line.StartsWith("click ") ? line.Substring(6) : null;
			GUI.typed = line.StartsWith("type ") ? line.Substring(5) : null;
			// A click reaches OnMouseDown only on the object of that name, and only while its
			// GUITexture is enabled, so a hidden button ignores clicks.
			GameObject target = GameObject.Find(GUI.clicked ?? "");
			if (target?.GetComponent<GUITexture>() is { enabled: true }) Send("OnMouseDown", new[] { target });
			Send("Update", scene);
			// As in Unity, input gets an OnGUI pass of its own before the repaint.
			if (GUI.clicked != null || GUI.typed != null) Send("OnGUI", scene);
			GUI.clicked = GUI.typed = null;
			Send("OnGUI", scene);
			foreach (GameObject o in scene) {
				if (o.GetComponent<GUITexture>() is { enabled: true }) Console.WriteLine("GUITexture " + o.name);
			}
		}
	}
}

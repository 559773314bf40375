// Stand-in for the Unity engine: only the members called here. GUI prints what it draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Rect {
		public Rect (float x, float y, float width, float height){}
	}
	public struct Color {
		public float a;
	}
	public class Texture {}
	public static class Screen {
		public static int width = 800, height = 600;
	}
	public static class Time {
		public static float time, deltaTime;
	}
	public static class Debug {
		public static void Log (object message){
			Console.WriteLine(message);
		}
	}
	public static class Mathf {
		public static int RoundToInt (float f){
			return (int)Math.Round(f);
		}
		public static float InverseLerp (float a, float b, float value){
			return a == b ? 0 : Math.Clamp((value - a) / (b - a), 0f, 1f);
		}
	}
	public static class Random {
		static System.Random random = new();
		public static int Range (int min, int max){
			return random.Next(min, max);
		}
	}
	public static class PlayerPrefs {
		static Dictionary<string, string> prefs = new();
		public static void SetString (string key, string value){
			prefs[key] = value;
		}
		public static string GetString (string key){
			return prefs.GetValueOrDefault(key, "");
		}
		public static float GetFloat (string key){
			float.TryParse(GetString(key), out float value);
			return value;
		}
	}
	public class GameObject {
		static List<GameObject> all = new();
		public string name;
		List<Component> components = new();
		public GameObject (string name){
			this.name = name;
			all.Add(this);
		}
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T> (){
			return GetComponents<T>().FirstOrDefault();
		}
		public T[] GetComponents<T> (){
			return components.OfType<T>().ToArray();
		}
		public static GameObject Find (string name){
			return all.Find(o => o.name == name);
		}
	}
	public class Component {
		public GameObject gameObject;
		public string name { get { return gameObject.name; } }
		public T GetComponent<T> (){
			return gameObject.GetComponent<T>();
		}
	}
	public class Behaviour : Component {
		public bool enabled = true;
	}
	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// Runs the routine to its end at once and ignores what it yields, whereas Unity resumes it
		/// across later frames.
		/// </summary>
		public void StartCoroutine (IEnumerator routine){
			while (routine.MoveNext()) {}
		}
		public static void print (object message){
			Debug.Log(message);
		}
	}
	public class GUITexture : Behaviour {}
	public class Animator : Behaviour {
		Dictionary<string, int> integers = new();
		public int GetInteger (string name){
			return integers.GetValueOrDefault(name);
		}
		public void SetInteger (string name, int value){
			integers[name] = value;
		}
	}
	public static class GUI {
		public static Color color;
		public static bool enabled = true;
		// This frame's input; controls draw only in the pass without it.
		public static string clicked, typed;
		static void Draw (string control){
			if (clicked == null && typed == null) Console.WriteLine((enabled ? "" : "(disabled) ") + control);
		}
		public static void Box (Rect position, string text){
			Draw("Box " + text);
		}
		public static void Label (Rect position, string text){
			Draw("Label " + text);
		}
		/// <summary>
		/// Ignores the position and counts as pressed when its text equals the clicked name,
		/// whereas Unity tests the mouse against the rectangle.
		/// </summary>
		public static bool Button (Rect position, string text){
			Draw("Button " + text);
			return enabled && text == clicked;
		}
		public static string TextField (Rect position, string text){
			if (enabled && typed != null) text = typed;
			Draw("TextField " + text);
			return text;
		}
		public static void DrawTexture (Rect position, Texture image){
			Draw("DrawTexture alpha " + color.a);
		}
		public static void BeginGroup (Rect position){}
		public static void EndGroup (){}
	}
}

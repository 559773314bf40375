/*
 * Steps the target's animation forward or back when a button object is clicked. It then shows or
 * hides the left and right buttons so stepping stays within animer values 0 to 14.
 */
using UnityEngine;
using System;

[Serializable]
public class SwitchAnim : MonoBehaviour {
	public GameObject target;
	public int aniMax;
	public int aniMin;
	public virtual void OnMouseDown (){
		// Any object not named rightButton steps backwards.
		if (name == "rightButton") {
			target.GetComponent<AnimationManager>().NextAnim();
		}
		else {
			target.GetComponent<AnimationManager>().PrevAnim();
		}
		// This check runs after the step: if animer reads 0, the left button hides itself, and any
		// value above 0 shows it again.
		if ((target.GetComponent<Animator>().GetInteger("animer") == 0) && (name == "leftButton")) {
			GetComponent<GUITexture>().enabled = false;
		}
		if (target.GetComponent<Animator>().GetInteger("animer") > 0) {
			MonoBehaviour.print(target.GetComponent<Animator>().GetInteger("animer"));
			GameObject.Find("leftButton").GetComponent<GUITexture>().enabled = true;
		}
		if ((target.GetComponent<Animator>().GetInteger("animer") == 14) && (name == "rightButton")) {
			GetComponent<GUITexture>().enabled = false;
		}
		if (target.GetComponent<Animator>().GetInteger("animer") < 14) {
			GameObject.Find("rightButton").GetComponent<GUITexture>().enabled = true;
		}
	}
}

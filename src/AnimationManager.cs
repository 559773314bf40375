/*
 * Steps the sibling Animator's "animer" integer up or down by one, clamped to 0 through 14, so a
 * step past either end leaves it unchanged.
 */
using UnityEngine;
using System;

[Serializable]
public class AnimationManager : MonoBehaviour {
	public virtual void NextAnim (){
		Step(1);
	}
	public virtual void PrevAnim (){
		Step(-1);
	}
	void Step (int by){
		Animator animator = GetComponent<Animator>();
		animator.SetInteger("animer", Math.Clamp(animator.GetInteger("animer") + by, 0, 14));
	}
}

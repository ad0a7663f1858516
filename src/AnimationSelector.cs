using UnityEngine;

[RequireComponent(typeof(Animator))]
public class AnimationSelector : MonoBehaviour {
	/// <summary>
	/// Sets every named bool each call; an index outside 0..Length-1 turns all of them off, leaving
	/// no state active.
	/// </summary>
	public void AnimationSetterBool(Animator anim, int Animation, string [] animName) {
		for (int a = 0; a < animName.Length; a++) {
			if (Animation == a) {
				// Only the matching position goes true, so at most one state is on at a time.
				anim.SetBool (animName [a], true);
			} else {
				anim.SetBool (animName [a], false);					
			}
		}
    } // public void AnimationSetterBool(Animator anim, int Animation, string [] animName) {
} // public class AnimationSelector : MonoBehaviour {

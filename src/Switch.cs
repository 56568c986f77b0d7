/*
 * Toggles each target's active state on Use, playing a sound and running the child Press animation
 * forward or backward to match.
 */
using UnityEngine;

public class Switch : MonoBehaviour {
	public GameObject[] targets;
	/// <summary>
	/// Use loops up to this count, so it must not exceed targets.Length.
	/// </summary>
	public int targetCount;
	Transform switcher;
	float speed = 1.0f;
	// Use this for initialization
	void Start () {
		switcher = transform.FindChild("Switch");
		switcher.animation["Press"].speed = speed;
		switcher.animation["Press"].time = -switcher.animation["Press"].length;
		switcher.animation.Play("Press");
	}
	
	public void Use() {
		for (int i = 0; i < targetCount; i++) {
			audio.Play();
			targets[i].SetActive(!targets[i].activeSelf);
			// Each pass restarts the clip, so the last target sets its final direction.
			if (targets[i].activeSelf) {
				switcher.animation["Press"].speed = speed;
				switcher.animation["Press"].time = -switcher.animation["Press"].length;
				switcher.animation.Play("Press");
			} else {
				switcher.animation["Press"].speed = -speed;
				switcher.animation["Press"].time = switcher.animation["Press"].length;
				switcher.animation.Play("Press");
			}
		}
	}
}

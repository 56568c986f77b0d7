/*
 * Opens and closes a window by playing its "Open" clip forward or backward at half speed. Each use
 * plays a sound, flips the stored state and sends "ToggleTransform" with this transform to the
 * object tagged "GameManager".
 */
using UnityEngine;

public class WindowShutter : MonoBehaviour {
	public GameObject window;
	public bool startOpen = true;

	private float speed = 0.5f;
	private bool isWindowOpen = false;
	private GameObject gameManager;

	void Start () {
		// With startOpen true, the clip plays forward and isWindowOpen stays false; otherwise
		// nothing plays and isWindowOpen starts true.
		if (startOpen) {
			window.animation["Open"].speed = speed;
			window.animation["Open"].time = -window.animation["Open"].length;
			window.animation.Play("Open");
		} else {
			isWindowOpen = true;
		}
		gameManager = GameObject.FindWithTag("GameManager");
	}
	
	public void Use () {
		audio.Play();

		if (isWindowOpen) {
			window.animation["Open"].speed = speed;
			window.animation["Open"].time = -window.animation["Open"].length;
			window.animation.Play("Open");
		} else {
			// Negative speed with time set to the clip length runs the animation from its end back
			// to its start.
			window.animation["Open"].speed = -speed;
			window.animation["Open"].time = window.animation["Open"].length;
			window.animation.Play("Open");
		}

		isWindowOpen = !isWindowOpen;

		// DontRequireReceiver means no error is raised if nothing on the manager handles the
		// message.
		gameManager.SendMessage("ToggleTransform", transform, SendMessageOptions.DontRequireReceiver);
	}
}

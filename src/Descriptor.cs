/*
 * When used, shows a two-line caption on the first child's TextMesh, floats it for time seconds
 * and then hides it. It also disables its own collider and calls AddTriggedCount on the
 * IntroManager.
 */
using UnityEngine;

public class Descriptor : MonoBehaviour {
	public string descriptionLine1 = "I am a cube.";
	public string descriptionLine2 = "Not a sphere.";
	public float time = 3f;

	private IntroManager manager;

	void Start () {
		transform.GetChild(0).GetComponent<TextMesh>().text = descriptionLine1 + "\n" + descriptionLine2;
		SetTextNotActive();
		manager = GameObject.FindWithTag("GameManager").GetComponent<IntroManager>();
	}
	
	public void Use() {
		// The caption's active state guards against a second use while it is showing.
		if (!transform.GetChild(0).gameObject.activeSelf) {
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(0).GetComponent<FloatMe>().StartFloating();
			Invoke("SetTextNotActive", time);
			collider.enabled = false;
			manager.AddTriggedCount();
		}
	}

	void SetTextNotActive () {
		transform.GetChild(0).gameObject.SetActive(false);
	}
}

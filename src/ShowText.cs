/*
 * Shows text on this TextMesh and clears it after a delay.
 */
using UnityEngine;

public class ShowText : MonoBehaviour 
{
	private TextMesh textMesh;

	void Start()
	{
		textMesh = GetComponent<TextMesh>();
	}

	public void DisplayText(string text, float duration)
	{
		textMesh.text = text;
		// Cancels any pending clear, so text shown at 0 s and again at 2 s, each for 3 s, clears
		// at 5 s.
		CancelInvoke("ResetText");
		Invoke("ResetText", duration);
	}

	public void ResetText()
	{
		textMesh.text = string.Empty;
	}
}

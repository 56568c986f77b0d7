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
		// A pending ResetText from an earlier call still fires and clears newer text early.
		Invoke("ResetText", duration);
	}

	public void ResetText()
	{
		textMesh.text = string.Empty;
	}
}

/*
 * Steps the quality level up or down on button presses, clamped to 0–5, and toggles SSAO and shows
 * the new level when an SSAOEffect sits on this object.
 */
using UnityEngine;

public class ChangeGraphics : MonoBehaviour 
{
	private int qualityLevel = 0;

	void Start() 
	{
		qualityLevel = QualitySettings.GetQualityLevel();
	}

	void Update()
	{
		if (Input.GetButtonDown("GraphicsPlus")) 
		{
			qualityLevel++;
			ChangeSettings();
		}
		
		if (Input.GetButtonDown("GraphicsMinus")) 
		{
			qualityLevel--;
			ChangeSettings();
		}
	}
	
	private void ChangeSettings()
	{
		qualityLevel = Mathf.Clamp(qualityLevel, 0, 5);
		QualitySettings.SetQualityLevel(qualityLevel, true);
		
		if (gameObject.GetComponent<SSAOEffect>() != null) 
		{
			
			
			// SSAO runs only at levels 3 to 5; the message below is shown only when an SSAOEffect
			// exists.
			if (qualityLevel > 2) 
			{
				gameObject.GetComponent<SSAOEffect>().enabled = true;
			}
			else
			{
				gameObject.GetComponent<SSAOEffect>().enabled = false;
			}
			GameObject.FindWithTag("Head").transform.FindChild("Text").GetComponent<ShowText>().DisplayText("Quality level: " + qualityLevel + "/5", 3);

		}
	}
}

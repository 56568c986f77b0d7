/*
 * Quits while Quit is held and reloads the current scene when Reset is pressed.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour
{
	void Update()
	{
		if (Input.GetButton("Quit"))
		{
			Application.Quit();
		}

		if (Input.GetButtonDown("Reset"))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	
	public void Use()
	{
	}
}

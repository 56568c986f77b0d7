/*
 * Shows or hides this object's renderer each time ToggleCrosshair is pressed.
 */
using UnityEngine;

public class Crosshair : MonoBehaviour 
{
	void Update () 
	{
		if (Input.GetButtonDown("ToggleCrosshair"))
		{
			renderer.enabled = !renderer.enabled;
		}
	}
}

/*
 * Narrows the field of view by 80 degrees per second while Zoom is held and widens it by 50 per
 * second otherwise, within 35–60, so a full zoom takes about 0.31 s in and 0.5 s out.
 */
using UnityEngine;

public class Zoom : MonoBehaviour 
{
	private float maxFov = 60f;
	private float minFov = 35f;

	private float increaseRate = 50f;
	private float decreaseRate = 80f;

	void Update()
	{
		float fov = 0;

		if (Input.GetButton("Zoom")) 
		{			
			fov = camera.fieldOfView - decreaseRate * Time.deltaTime;
		}
		else if(camera.fieldOfView < maxFov + 0.1f) 
		{			
			fov = camera.fieldOfView + increaseRate * Time.deltaTime;
		}

		fov = Mathf.Clamp(fov, minFov, maxFov);
		camera.fieldOfView = fov;
	}
}

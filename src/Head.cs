/*
 * Pitches the head from mouse Y input, accumulating the angle and clamping it through
 * Player.ClampAngle to -85..85 before applying it on top of the starting rotation.
 */
using UnityEngine;

public class Head : MonoBehaviour 
{
	private bool isVROn;
		
	private float rotationY = 0F;
	private Quaternion originalRotation;
	
	private float rotationSensitivityY = 5F;
	private float rotationMinimumY = -85F;
	private float rotationMaximumY = 85F;

	void Start() 
	{
		originalRotation = transform.rotation;
	}

	void Update ()
	{
		if (!isVROn) 
		{
			rotationY += Input.GetAxis("Mouse Y") * rotationSensitivityY;
			rotationY = Player.ClampAngle(rotationY, rotationMinimumY, rotationMaximumY);	
		
			// Negated so that moving the mouse up tilts the view upward.
			Quaternion yQuaternion = Quaternion.AngleAxis(-rotationY, Vector3.right);
			transform.localRotation = originalRotation * yQuaternion;
		}
	}
}

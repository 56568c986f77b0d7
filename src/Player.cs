using UnityEngine;

public class Player : MonoBehaviour 
{
	private bool isMovingAvailable = true;
	private bool isHoldingSomething = false;

	private float rotationX = 0F;
	private Quaternion originalRotation;

	private float rotationSensitivityX = 5F;
	private float moveSpeed = 3F;
	private float reach = 3F;

	public bool IsMovingAvailable
	{
		get { return isMovingAvailable; }
		set { isMovingAvailable = value; }
	}

	public bool IsHoldingSomething
	{
		get { return isHoldingSomething; }
		set { isHoldingSomething = value; }
	}

	void Start() 
	{
		originalRotation = transform.localRotation;
	}

	void Update()
	{
		// Yaw only, at 5 degrees per mouse-axis unit; the head does the pitch.
		rotationX += Input.GetAxis("Mouse X") * rotationSensitivityX;
		rotationX = ClampAngle(rotationX, -360F, 360F);
		transform.localRotation = originalRotation * Quaternion.AngleAxis(rotationX, Vector3.up);

		if (isMovingAvailable) 
		{
			transform.Translate(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * moveSpeed * Time.deltaTime);
		}

		if (Input.GetButtonDown("Interact")) 
		{
			if (isHoldingSomething) 
			{
				// The held object hangs under the head's hand.
				transform.FindChild("Head").FindChild("Hand").GetComponentInChildren<PickUp>().Drop();
			}
			else
			{
				Transform view = Camera.main.transform;
				RaycastHit hit;
				if (Physics.Raycast(new Ray(view.position, view.forward), out hit, reach)) 
				{
					hit.transform.SendMessage("Use", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

	/// <summary>
	/// Wraps the angle once past ±360, then clamps it to min and max.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360F)
		{
			angle += 360F;
		}
		if (angle > 360F)
		{
			angle -= 360F;
		}
		return Mathf.Clamp(angle, min, max);
	}
}

/*
 * Lifts the object at a speed that drops by 0.025 each frame; StartFloating puts it back at its
 * starting local position with speed 1.
 */
using UnityEngine;

public class FloatMe : MonoBehaviour 
{
	private float floatSpeed = 1f;
	private float decreaseSpeed = 0.025f;
	private bool isFloatStarted = false;
	private Vector3 startingPosition;

	void Start() 
	{
		startingPosition = transform.localPosition;
	}

	void Update() 
	{
		// After StartFloating the speed reaches zero in about 40 frames (1 / 0.025), and the
		// motion then stops.
		if (floatSpeed > 0 || !isFloatStarted) 
		{
			floatSpeed -= decreaseSpeed;
			transform.Translate(Vector3.up * floatSpeed * Time.deltaTime);
		}
	}

	public void StartFloating()
	{
		floatSpeed = 1f;
		transform.localPosition = startingPosition;
		isFloatStarted = true;
	}
}

/*
 * Moves this object by mouse axis input times 20 per second, then clamps world x to -5.1..4.8 and
 * y to -0.15..4.7.
 */
using UnityEngine;

public class FakeMouse : MonoBehaviour 
{

	void Update() 
	{
		float h = Input.GetAxis("Mouse X");
		float v = Input.GetAxis("Mouse Y");
		
		transform.Translate(new Vector3(h, v, 0) * 20f * Time.deltaTime);
	
		float x = Mathf.Clamp(transform.position.x, -5.1f, 4.8f);
		float y = Mathf.Clamp(transform.position.y, -0.15f, 4.7f);
		transform.position = new Vector3(x, y, transform.position.z);
	}
}

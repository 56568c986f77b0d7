/*
 * While this object's collider bounds sit in the main camera's frustum, shakes the head and blocks
 * player movement; movement returns once the shake falls to 0.2 or below and no instance saw its
 * object this frame.
 */
using UnityEngine;

public class AvoidLight : MonoBehaviour 
{
	private Player player;
	private HeadShake shake;
	private float maxMoveIntensity = 0.2f;
	/// <summary>
	/// Shared by all instances, so one sighting this frame holds movement blocked for every other
	/// instance too.
	/// </summary>
	private static float lastSeenTime = -1f;

	void Start() 
	{
		player = GameObject.FindWithTag("Player").GetComponent<Player>();
		shake = player.transform.FindChild("Head").GetComponent<HeadShake>();
	}

	private void OnDisable() 
	{
		player.IsMovingAvailable = true;
	}

	void Update() 
	{
		bool isVisible = false;
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(Camera.main);

		if (GeometryUtility.TestPlanesAABB(planes, collider.bounds))
		{
			isVisible = true;
		}

		if (isVisible)
			{
			shake.Shake();
			player.IsMovingAvailable = false;
			lastSeenTime = Time.time;
		} 
		else if (shake.ShakeIntensity > maxMoveIntensity) 
		{
			player.IsMovingAvailable = false;
		} 
		else if (!player.IsMovingAvailable && lastSeenTime < Time.time) 
		{
			// Another light in view this frame keeps movement blocked.
			player.IsMovingAvailable = true;
		}
	}
}

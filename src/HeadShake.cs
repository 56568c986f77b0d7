/*
 * Tracks a shake intensity that Shake raises and Update decays, jittering the head around its
 * offset above the root and driving motion blur from the same value.
 */
using UnityEngine;

public class HeadShake : MonoBehaviour 
{
	private float shakeDecay = 0.1f;
	private float shakeIntensity = 0;
	private float maxShakeIntensity = 0.4f;
	private Vector3 headOffSet = new Vector3(0, 0.7f, 0);

	private MotionBlur motionBlur;

	public float ShakeIntensity
	{
		get { return shakeIntensity; }
	}

	void Start() 
	{
		motionBlur = GameObject.FindWithTag("Head").transform.FindChild("NormalCamera").GetComponent<MotionBlur>();
	}

	void Update() 
	{
		if (shakeIntensity > 0)
		{
			transform.position = transform.root.position + headOffSet + Random.insideUnitSphere * shakeIntensity;
			shakeIntensity = shakeIntensity - (shakeDecay * Time.deltaTime);
			motionBlur.blurAmount = shakeIntensity * 2;
		}
		else
		{
			transform.position = transform.root.position + headOffSet;
		}
	}

	public void Shake ()
	{
		// Grows by 0.2 per second when called every frame, so the 0.4 cap takes two seconds to
		// reach; decay at 0.1 per second then needs four seconds to settle.
		shakeIntensity = shakeIntensity + (0.2f * Time.deltaTime);

		shakeIntensity = Mathf.Clamp(shakeIntensity, 0, maxShakeIntensity);
	}
}

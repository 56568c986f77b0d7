/*
 * Pairs windows[i] with lights[i]: ToggleTransform flips the light of each window whose position
 * matches the given transform's, and every eight seconds Update readies the computer and sounds
 * its message if all elementCount lights are inactive, or unreadies it otherwise.
 */
using UnityEngine;

public class SensoryPuzzleManager : MonoBehaviour 
{
	public GameObject[] windows;
	public GameObject[] lights;
	public int elementCount;
	private Computer computer;

	private float checkRate = 8f;
	private float checkTimer = 0f;

	void Start() 
	{
		UpdateBlurAmount();
		computer = GameObject.FindWithTag("Computer").GetComponent<Computer>();
	}

	void Update ()
	{
		if (Time.time > checkTimer)
		{
			checkTimer = Time.time + checkRate;
			bool puzzleCompleted = true;

			for (int i = 0; i < elementCount; i++)
			{
				if (lights[i].activeSelf) 
				{
					puzzleCompleted = false;
				}
			}

			if (puzzleCompleted)
			{
				computer.PlayNewMessageSound();
				computer.IsReady = true;
			}
			else
			{
				computer.IsReady = false;
			}
		}
	}

	private void UpdateBlurAmount() 
	{
		float counter = 0;

		for (int i = 0; i < elementCount; i++) 
		{
			if (lights[i].activeSelf) 
			{
				counter++;
			}
		}
	}

	public void ToggleTransform(Transform transf)
	{
		for (int i = 0; i < elementCount; i++)
		{
			// Positions are compared as vectors from the world origin, so a match needs near-equal
			// distance from the origin and a direction within five degrees.
			if (CompareVectors(windows[i].transform.position, transf.position, 5f))
			{
				lights[i].SetActive(!lights[i].activeSelf);
			}
		}

		UpdateBlurAmount();
	}
	
	private bool CompareVectors(Vector3 vectorOne, Vector3 vectorTwo, float angleError) 
	{
		if (!Mathf.Approximately(vectorOne.magnitude, vectorTwo.magnitude)) 
		{
			return false;
		}
		
		// cos 5° ≈ 0.996; for (10,0,0) against (0,10,0) the lengths match but the dot product is
		// 0, so the result is false.
		float angleCosine = Mathf.Cos(angleError * Mathf.Deg2Rad);
		float dot = Vector3.Dot(vectorOne.normalized, vectorTwo.normalized);
		
		if (dot >= angleCosine) 
		{
			return true;
		}
		
		return false;
	}
}

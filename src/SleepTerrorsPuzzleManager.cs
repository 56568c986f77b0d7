/*
 * Once per second enables this object's collider while the stalker is inactive and the frog's Book
 * reports being in place, disabling it otherwise, and shows a resting message the first time; Use
 * fades to black over three seconds and loads the next scene.
 */
using UnityEngine;

public class SleepTerrorsPuzzleManager : MonoBehaviour 
{
	public GameObject frogObject;
	private Book frog;
	public GameObject stalker;

	private float checkRate = 1.0f;
	private float checkTimer = 0;
	private bool isCompletedOnce = false;

	private CameraFade fade;

	void Start() 
	{
		frog = frogObject.GetComponent<Book>();
		fade = GameObject.FindWithTag("Player").GetComponent<CameraFade>();
	}
	
	void Update()
	{
		if (Time.time > checkTimer)
		{
			checkTimer = Time.time + checkRate;

			if (!stalker.activeSelf && frog.IsInRightPlace) 
			{

				// isCompletedOnce keeps the message from repeating on later checks.
				if (!isCompletedOnce) 
				{
					GameObject.FindWithTag("Head").transform.FindChild("Text").GetComponent<ShowText>().DisplayText("Ahh... Finally I can rest.", 3);
					isCompletedOnce = true;
				}


				collider.enabled = true;
			} 
			else 
			{
				collider.enabled = false;
			}
		}
	}

	public void Use()
	{
		fade.StartFade(Color.black, 3);
		Invoke("LoadNextLevel", 3f);
	}

	private void LoadNextLevel()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}
}

/*
 * Laptop state for moving between levels: other scripts set IsReady and call PlayNewMessageSound,
 * which swaps in the on material and plays the audio once, and Use, when ready, fades to black for
 * one second and loads the next scene.
 */
using UnityEngine;

public class Computer : MonoBehaviour 
{
	private bool isReady = false;
	private bool isMessageSoundPlayed = false;
	private bool isLoading = false;
	public Material computerOff;
	public Material computerOn;

	private CameraFade fade;

	public bool IsReady
	{
		get { return isReady;  }
		set { isReady = value; }
	}

	void Start() 
	{
		transform.parent.FindChild("LaptopAndMouse").FindChild("Laptop").renderer.material = computerOff;
		fade = GameObject.FindWithTag("Player").GetComponent<CameraFade>();
	}

	public void Use()
	{
		if (isReady && !isLoading) 
		{
			isLoading = true;
			fade.StartFade(Color.black, 1);
			// Fires 0.1 s after the fade ends; isLoading stops repeated uses from scheduling more
			// loads.
			Invoke("LoadNextLevel", 1.1f);
		}
	}

	private void LoadNextLevel()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	public void PlayNewMessageSound()
	{
		if (!isMessageSoundPlayed) 
		{			
			transform.parent.FindChild("LaptopAndMouse").FindChild("Laptop").renderer.material = computerOn;
			audio.Play();
			isMessageSoundPlayed = true;
		}
	}
}

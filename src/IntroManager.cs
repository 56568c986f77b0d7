/*
 * Counts triggers, playing a sound for each; from the seventh on, each call schedules
 * ComputerReady six seconds later to ready the computer and play its new message.
 */
using UnityEngine;

public class IntroManager : MonoBehaviour 
{
	private int requiredTriggedCount = 7;
	private int triggedCount = 0;
	private Computer computer;

	void Start() 
	{
		computer = GameObject.FindWithTag("Computer").GetComponent<Computer>();
	}

	public void AddTriggedCount()
	{
		triggedCount++;
		audio.Play();

		if (requiredTriggedCount <= triggedCount) 
		{
			Invoke("ComputerReady", 6f);
		}
	}

	private void ComputerReady()
	{
		computer.IsReady = true;
		computer.PlayNewMessageSound();
	}
}

/*
 * Every five seconds checks whether the first bookCount books are in place, marking the computer
 * ready and sounding its message when all are, and not ready otherwise.
 */
using UnityEngine;

public class OCDPuzzleManager : MonoBehaviour 
{	
	private float checkRate = 5.0f;
	private float checkTimer = 0;

	public GameObject[] bookObjects;
	public int bookCount;
	private Book[] books;

	private Computer computer;

	void Start()
	{
		// bookCount must not exceed the length of bookObjects; with zero, the puzzle counts as
		// complete at the first check.
		books = new Book[bookCount];

		for (int i = 0; i < bookCount; i++) 
		{
			books[i] = bookObjects[i].GetComponent<Book>();
		}

		computer = GameObject.FindWithTag("Computer").GetComponent<Computer>();
	}

	void Update() 
	{
		if (Time.time > checkTimer)
		{
			checkTimer = Time.time + checkRate;

			bool puzzleCompleted = true;
			
			
			for (int i = 0; i < bookCount; i++)
			{
				if (!books[i].IsInRightPlace)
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
}

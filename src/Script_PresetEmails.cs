/*
 * Holds the preset email texts in two parallel ten-slot arrays filled in Start, titles in titel
 * and bodies in content, with one index selecting both. GetEmailContent packs one pair into a
 * three-element array that Script_EmailMain.AddEmail reads at positions 1 and 2. Start must have
 * run before any lookup, or every slot is still null.
 */
using UnityEngine;

public class Script_PresetEmails : MonoBehaviour 
{
	/// <summary>
	/// Only indices 1 through 8 are filled; 0 and 9 stay null, and indices outside 0..9 throw.
	/// </summary>
	private string[] titel = new string[10];
	private string[] content = new string[10];

	void Start () 
	{
		presetEmails();
	}
	
	void Update () 
	{
		
	}
	
	private void presetEmails()
	{		
		// Assignment order does not matter; only the index pairs a title with its body.
		titel[3] = " [Mom]\t\t\tWhere are you??? I am worried.";
		titel[5] = " [J. Ashword]\tNoise complaint";
		titel[7] = " [Mike]\t\t\tFor no reason at all...";
		titel[8] = " [Grace Alder]\tReminder: Appointment";
		titel[1] = " [Grace Alder]\tRe: Appointment";
		titel[2] = " [Jake Blake]\tDrinks on friday?";
		titel[4] = " [Mum]\t\t\tRe: Re: Where are you? I’m worried!!!!";
		titel[6] = " [Lisa Love]\t\tFunny video!";
		
		content[3] = "Date: January 25, 2014.\nTime: 16u45\n\nWhere are you? I tried calling you three times, but you didn’t answer. \nI want to talk to you about your father. \n\nI hope you are feeling ok. \n\nLove,\nMum";
		content[5] = "Date: January 29, 2014 \n Time: 22u13 \n \n Dear resident, \n \n I’ve had a complaint about the noise in your room again. \nIf this happens one more time after 10 o’clock, you will receive a fine. \nConsider yourself warned. \n \n Greetings, \n James Ashword";
		content[7] = "Date: February 1, 2014 \n Time: 15u34 \n \n Hey, \n \nI was just thinking about you and how great it is to be your bigger brother. \nI just wanted to tell you and make you smile. \n \n Mission accomplished? \n \n Love, \n Mike";
		content[8] = "Date: February 2, 2014 \n Time: 13u19 \n \n Dear, \n \n This is an automatic reminder for your appointment tomorrow, February 3d, 2014. \nI am looking forward to seeing you there at 10 a.m. \n \n With kind regards, \n Dr. Grace Alder";
		content[1] = "Date: January 20, 2014\nTime: 12u56\n\nDear,\n\nYour appointment for february has been confirmed. \nI will see you on the 3d of February, at 10am. \nWe will reevaluate your medication.\n\nI hope you had a nice holiday period,\nDr. Alder";
		content[2] = "Date: January 22, 2014 \n Time: 14u59 \n Hey, \n \n We’re going out after work on friday at the usual bar. Do you want to join us? \nIt’ll probably be a small group: me, you, Tim, Ralf, Lesley and Jasmine. \n \n It’s been a while since I saw you. I hope you are ok. \nLet me know if you can make it? \n \n Jake";
		content[4] = "Date: January 27, 2014\nTime: 11u42\n\nYou forgot to call me again. Are you sure you’re fine?\nI hope you made a new appointment with that doctor. \nIt really did you well last time.\n\nJust take care of yourself. \n\nLove,\nMum";
		content[6] = "Date: February 1, 2014\nTime: 12u49\n\nOMG! This video is so funny ;-) Make sure you check it out!\n\nhttp://www.youtube.com/watch?v=ykwqXuMPsoc \n\nLove,\nLisa";
	}
	
	public string[] GetEmailContent(int nIndex)
	{
		// Position 0 is left null so title and body sit at 1 and 2 as AddEmail expects; index 3,
		// for example, returns { null, titel[3], content[3] }.
		string[] emailContent = new string[3];
		emailContent[1] = titel[nIndex];
		emailContent[2] = content[nIndex];
		
		return emailContent;
	}
}

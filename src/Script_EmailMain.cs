/*
 * Runs the email screen: Start spawns amoutOfMail entries and hides the body text and buttons, and
 * the Interact button casts a ray forward from the mouse object to pick an entry, Back or Reply.
 * Reading an entry hides the title list and shows its body, Back restores the list with read
 * entries recolored white, and Reply on the newest entry fades to black and loads the next scene.
 */
using UnityEngine;

public class Script_EmailMain : MonoBehaviour 
{
	public GameObject emailPrefab;
	public int amoutOfMail;

	/// <summary>
	/// Filled from index 1 upward with slot 0 unused, so entries live at 1..emailListSize.
	/// </summary>
	private GameObject[] emailList = new GameObject[20];
	private int emailListSize;

	private GameObject hEmailContent;

	private GameObject hBackButton;
	private GameObject hReplyButton;

	public GameObject mouse;

	private CameraFade fade;

	private bool isLoading;
	
	void Start()
	{
		for (int i = 0; i < amoutOfMail; i++)
		{
			AddEmail(i + 1);
		}

		hEmailContent = GameObject.Find("3DText_EmailContent");
		hEmailContent.SetActive(false);

		hBackButton = GameObject.Find("Model_BackButton");
		hBackButton.SetActive(false);
		
		hReplyButton = GameObject.Find("Model_ReplyButton");
		hReplyButton.SetActive(false);
		
		fade = GetComponent<CameraFade>();
		fade.SetScreenOverlayColor(Color.black);
		fade.StartFade(Color.clear, 3f);
	}

	void Update()
	{
		// Reasserted every frame so the cursor stays locked and hidden.
		if (!Screen.lockCursor || Screen.showCursor) 
		{
			Screen.lockCursor = true;
			Screen.showCursor = false;
		}

		if (Input.GetButtonDown ("Interact")) 
		{
			OnMouseDown();
		}
	}
	
	void OnMouseDown() 
    {	
		Ray ray = new Ray(mouse.transform.position, Vector3.forward); 
		RaycastHit hit; 
		if (Physics.Raycast(ray, out hit)) 
		{ 
			string sTag = hit.transform.tag;
	
			if (sTag == "Tag_Email")
			{
				audio.Play();
				// The ray hits a child of the entry, so Use goes to its parent, which holds the
				// Script_Email.
				hit.transform.parent.SendMessage("Use", SendMessageOptions.DontRequireReceiver);
			}
	
			// buttons
			if (sTag == "Tag_Back")
			{
				audio.Play();
				returnToTitles();
			}
	
			if (sTag == "Tag_Reply")
			{
				audio.Play();
				loadNextScene();
			}
		} 
	}

	void log(string s)
	{
		Debug.Log(s);
	}
	
	public void AddEmail(int nIndex)
	{		
		string[] emailContentStr = GetComponent<Script_PresetEmails>().GetEmailContent(nIndex);

		GameObject newEmail = (GameObject)Instantiate(emailPrefab);
		// New entries start red; titlesVisible turns read ones white.
		newEmail.GetComponentInChildren<MeshRenderer>().material.color = Color.red;
		
		emailListSize++;
		
		emailList[emailListSize] = newEmail;
		newEmail.GetComponent<Script_Email>().Init(emailContentStr[1], emailContentStr[2], nIndex);

		drawEmails();
	}

	private void drawEmails()
	{
		for (int i = emailListSize; i > 0; i--)
		{
			// Newest entry on top: with three emails, index 3 sits at y 3.3, index 2 at 2.98 and
			// index 1 at 2.66.
			emailList[i].transform.position = new Vector3(-1.1f, 3.3f - 0.32f * (emailListSize - i), -20.7f);
			emailList[i].transform.localScale = new Vector3(1.3f, 1.3f, 1.22f);
		}
	}
	
	public void ReadEmail(int nIndex, string sContent)
	{
		titlesVisible(false, nIndex);
		hEmailContent.GetComponent<TextMesh>().text = sContent;
	}
	
	private void titlesVisible(bool bVisible, int nIndex)
	{
		for (int i = 1; i < emailListSize + 1; i++)
		{
			emailList[i].SetActive(bVisible);
			
			if (bVisible && emailList[i].GetComponent<Script_Email>().IsItOld())
			{
				emailList[i].GetComponentInChildren<MeshRenderer>().material.color = Color.white;				
			}
		}

		hEmailContent.SetActive(!bVisible);
		hBackButton.SetActive(!bVisible);
		
		// is hReplyButton enabled?
		if (!bVisible && emailListSize == nIndex)
		{
			// Reply appears only for the entry whose index equals the count, which with Start's
			// 1-based numbering is the last one added.
			hReplyButton.SetActive(true);
		}
		
		if (bVisible)
		{
			hReplyButton.SetActive(false);
		}
	}
	
	private void returnToTitles()
	{
		titlesVisible(true, 0);
	}
	
	private void loadNextScene()
	{
		if (!isLoading)
		{
			// isLoading stops repeated Reply clicks from scheduling more loads during the
			// three-second fade.
			isLoading = true;
			fade.StartFade(Color.black, 3f);
			Invoke("ChangeNextLevel", 3f);
		}
	}
	
	private void ChangeNextLevel()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
}

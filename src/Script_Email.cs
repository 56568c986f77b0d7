/*
 * One email entry: Init stores its title, body and index and writes the title to the child
 * TextMesh, Use sends body and index to Script_EmailMain on GameLogic_Main and marks the entry
 * read, and IsItOld reports that flag.
 */
using UnityEngine;

public class Script_Email : MonoBehaviour {

	private string emailName;
	private string emailContent;
	private int nIndex;
	private bool bOld;

	void Start () 
	{
		
	}

	public void Init(string emailName, string emailContent, int nIndex)
	{
		this.emailName = emailName;
		this.emailContent = emailContent;
		this.nIndex = nIndex;

		DrawEmailName();
	}
	
	void Update () 
	{
		
	}

	public void Use()
	{	
		GameObject emailMain = GameObject.Find("GameLogic_Main");
		emailMain.GetComponent<Script_EmailMain>().ReadEmail(nIndex, emailContent);

		bOld = true;
	}

	private void DrawEmailName()
	{
		GetComponentInChildren<TextMesh>().text = emailName;
	}

	public bool IsItOld()
	{
		return bOld;
	}
}

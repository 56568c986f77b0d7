/*
 * Credits roll: fades in from black over ten seconds, fills this object's TextMesh, scrolls it
 * upward at 1.5 units per second and quits the application once its local height passes 32.
 */
using UnityEngine;

public class Credits : MonoBehaviour 
{
	void Start() 
	{
		// The overlay is set to black first so the fade starts from a fully dark screen.
		GetComponent<CameraFade>().SetScreenOverlayColor(Color.black);
		GetComponent<CameraFade>().StartFade(Color.clear, 10f);
		GetComponent<TextMesh>().text = "Created for Global Game Jam 2014.\n\n\n\nDesign & Writing\n Mira Voss\n\n\nGameplay Programming\n Tavi Kerrund\n\n\nEmail interface programming\n Oren Lask\n\n\n3D Artist\n Pim Verholt\n\n\n2D Artist\n Lena Rask\n \n \n \n Music & Sound Effects by\n "
			+ " Aurelwave, Brooktone, Cindermoss, Dunelight,\n  Emberfold, Fernhollow, Glasspine, Harborhum,\n  Ivoryreed, Juniperhiss, Kestrelnote, Lumenfall,\n  Mossgrain, Nightquill, Oakmurmur, Pebblechime,\n  Quietmarsh, Rustlewind, Saltbell, Tidecrest" +
			"\n \n \n \n \n \n \n \n \n \n Thank you for playing!";
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector3.up * 1.5f * Time.deltaTime);
		
		if (transform.localPosition.y > 32) 
		{
			Application.Quit();
			Debug.Log("Quit");
		}
	}
}

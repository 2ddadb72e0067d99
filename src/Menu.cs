/*
 * Title screen: draws three labels sized from the screen dimensions, loads scene 1 on the Pick
 * button and quits on Place.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public GUIStyle title;
	public GUIStyle press;
	public GUIStyle press2;
	
	void Update () {
		if (Input.GetButtonDown("Pick"))
			Application.LoadLevel(1);
		if (Input.GetButtonDown("Place")) {
			Debug.Log("Quit");
			Application.Quit();
		}
	}
	void OnGUI () {
		// Each rect is built from fractions of the screen, so the layout scales with resolution;
		// the title starts at 5/16 of the width and spans 6/16 of it.
		GUI.Label(new Rect(5*Screen.width/16, 3*Screen.height/15, 6*Screen.width/16, 5*Screen.height/15), "UnSummonater", title);
		GUI.Label(new Rect(7f*Screen.width/16f, 13*Screen.height/15, 6*Screen.width/16, 3*Screen.height/15), "Press A on your Controller to Start", press);
		GUI.Label(new Rect(4f*Screen.width/16f, 11*Screen.height/15, 6*Screen.width/16, 3*Screen.height/15), "Press B on your Controller to Exit", press2);
	}
}

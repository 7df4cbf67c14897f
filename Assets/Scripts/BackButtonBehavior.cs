/*
 * Sends the player to the MainMenu scene when Escape is held or when the button along the bottom
 * edge is pressed. Start scales the button style to the screen. The MainMenu field is only the
 * button label, not the scene loaded.
 */
using UnityEngine;

public class BackButtonBehavior : MonoBehaviour {
	public string MainMenu;
	public GUIStyle btnBackStyle;
	// Use this for initialization
	void Start () {
		btnBackStyle.contentOffset = new Vector2(-Screen.width/240, 3*Screen.height/400);
		btnBackStyle.fontSize = Screen.width/24;
	}
	
	// Update is called once per frame
	void Update () {
	   if(Input.GetKey (KeyCode.Escape)){
		  Application.LoadLevel("MainMenu");
		}
	}
	
	void OnGUI(){
		// On a 960x640 screen this button is 200x40 and sits at y 600, along the bottom edge.
		if(GUI.Button (new Rect(0, 15*Screen.height/16, (Screen.width/4.8f), (Screen.height/16)), MainMenu, btnBackStyle)){
			Application.LoadLevel ("MainMenu");
		 }
	}
	
}

/*
 * Draws a back button in the bottom-left corner that plays the main camera's audio, reactivates
 * prevMenu and deactivates this object; Start scales its font and offset to the screen.
 */
using UnityEngine;

public class guide_back_behavior : MonoBehaviour {
	
	public GameObject prevMenu;
	
	public string backText;
	public GUIStyle backButtonStyle;
	
	void Start () {
		backButtonStyle.fontSize = Screen.width/24;
		
		backButtonStyle.contentOffset = new Vector2(-Screen.width/240, (3*Screen.height)/400);
	}
	
	void Update () {
		
	}
	
	public Rect temprect = new Rect();
	void OnGUI(){
		GUI.depth = 0;
		if(GUI.Button(new Rect(0f, (15*Screen.height)/16, Screen.width/4.8f,Screen.height/16), backText, backButtonStyle)){
			Camera.main.audio.Play();
			prevMenu.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}

/*
 * Shows a grade-choice screen with two image buttons and a back button. Picking a grade plays the
 * main camera's audio and stores "5-6" or "7-10" under the Grade preference. It then activates
 * guideGUI_2 and deactivates this object, so only the next screen draws. Back plays the same sound
 * and loads the MainMenu scene.
 */
using UnityEngine;

public class GuideGUI_1 : MonoBehaviour {
	public GUIStyle topRectStyle;
	public Vector2 scrollPosition;
	public GUIStyle guideStyle;
	public string backText;
	public GUIStyle backButtonStyle;
	public GUIStyle btn56Style;
	public GUIStyle btn710Style;

	public GameObject guideGUI_2;

	// Use this for initialization
	void Start () {
		topRectStyle.fontSize = Screen.height/24;
		topRectStyle.contentOffset = new Vector2(Screen.width/48, Screen.height/30);
		backButtonStyle.fontSize = Screen.width/24;
		backButtonStyle.contentOffset = new Vector2(-Screen.width/240, 3*Screen.height/400);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI(){
		// Both grade buttons are squares sized from screen height, so their width does not follow
		// screen width.
		if(GUI.Button (new Rect(Screen.width/16, 3*Screen.height/20, Screen.height/4, Screen.height/4), GUIContent.none, btn56Style)){
			Camera.main.audio.Play ();
			PlayerPrefs.SetString("Grade", "5-6");
			guideGUI_2.SetActive (true);
			this.gameObject.SetActive (false);
		}

		if(GUI.Button (new Rect(13*Screen.width/24, 3*Screen.height/20, Screen.height/4, Screen.height/4), GUIContent.none, btn710Style)){
			Camera.main.audio.Play ();
			PlayerPrefs.SetString("Grade", "7-10");
			guideGUI_2.SetActive (true);
			this.gameObject.SetActive (false);
		}
		      
		if(GUI.Button (new Rect(0, 15*Screen.height/16, (Screen.width/4.8f), (Screen.height/16)), backText, backButtonStyle)){
			Camera.main.audio.Play ();
			Application.LoadLevel ("MainMenu");
			
		}
		       
	}
}

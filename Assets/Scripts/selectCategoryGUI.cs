/*
 * Shows the category selection screen: a title, a styleless window holding a prompt and four
 * category buttons, and a back button. Picking a category plays this object's audio, saves the
 * category name under "category" in PlayerPrefs and loads the "quiz" scene; the back button loads
 * "MainMenu".
 */
using UnityEngine;

public class selectCategoryGUI : MonoBehaviour {
	public GUIStyle topLabel, toplabelTextStyle, questionStyle;
	public GUIStyle btnCategoryStyle, btnBackStyle;
	
	Rect mainRect;
	// Use this for initialization
	void Start () {
		transform.localScale = Vector3.zero;
		transform.position = Vector3.zero;
		guiTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);

		// The window spans the middle three quarters of the screen height, starting one eighth
		// down.
		mainRect = new Rect(0f, Screen.height/8, Screen.width, (3*Screen.height)/4);
	
		btnCategoryStyle.fontSize = Screen.height/24;
		questionStyle.fontSize = Screen.height/32;
		btnBackStyle.fontSize = Screen.width/24;
		topLabel.fontSize = Screen.height/24;
		
		questionStyle.padding.left = Screen.width/12;
		questionStyle.padding.top = Screen.width/12;
		
		topLabel.padding.left = (3*Screen.width)/64;
		topLabel.padding.top = Screen.height/32;
		
		btnBackStyle.contentOffset = new Vector2(-Screen.width/240, (3*Screen.height)/400);
	}
	
	public Rect temprect = new Rect();
	public string que1;
	public string que2;
	public string MainMenu;
	/// <summary>
	/// Coordinates here are relative to mainRect; on an 800-pixel-high screen the square buttons
	/// are 200 pixels wide with rows at about 133 and 350, that is 233 and 450 on screen.
	/// </summary>
	void mainRectFunc(int windowID){
		
		GUI.Label(new Rect(0f, 0f, mainRect.width, mainRect.height/3), que1+ "\n" + que2, questionStyle);
		
		if(GUI.Button(new Rect((Screen.width)/15,Screen.height/6f,Screen.height/4,Screen.height/4),"Algebra",btnCategoryStyle)){
			audio.Play();
			PlayerPrefs.SetString("category","Algebra");
			Application.LoadLevel("quiz");
		}
		
		if(GUI.Button(new Rect((25*Screen.width)/48,Screen.height/6f,Screen.height/4,Screen.height/4),"Arithmetik",btnCategoryStyle)){
			audio.Play();
			PlayerPrefs.SetString("category","Arithmetik");
			Application.LoadLevel("quiz");
		}
		
		if(GUI.Button(new Rect((Screen.width)/15,(7*Screen.height)/16,Screen.height/4,Screen.height/4),"Funktionen & \nStatistik",btnCategoryStyle)){
			audio.Play();
			// The saved name differs from the button text; it is also the suffix of the awards
			// screen's score key.
			PlayerPrefs.SetString("category","Funktionen und Statistik");
			Application.LoadLevel("quiz");
		}
		
		if(GUI.Button(new Rect((25*Screen.width)/48,(7*Screen.height)/16,Screen.height/4,Screen.height/4),"Geometrie",btnCategoryStyle)){
			audio.Play();
			PlayerPrefs.SetString("category", "Geometrie");
			Application.LoadLevel("quiz");
		}

	}
	
	void Update () {
	
	}
	
	void OnGUI(){
		
		//Label
		GUI.Label(new Rect(0f, 0f, Screen.width,Screen.height/10), "Mathe Quiz", topLabel);
		
		//question part
		mainRect = GUI.Window(1,mainRect,mainRectFunc,GUIContent.none,GUIStyle.none);
		
		//back
		if(GUI.Button(new Rect(0f, (15*Screen.height)/16, Screen.width/4.8f,Screen.height/16),MainMenu,btnBackStyle)){
			Camera.main.audio.Play();
			Application.LoadLevel("MainMenu");
		}
	}
}

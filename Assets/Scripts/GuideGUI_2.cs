/*
 * Draws, on every GUI pass, a column of full-width topic buttons chosen by the string saved under
 * the PlayerPrefs key "Grade". "5-6" gets three buttons and "7-10" gets five; any other value or a
 * missing key draws nothing. Clicking a button plays the main camera's audio source, activates the
 * topic object assigned in the inspector and deactivates this object, so this menu stops drawing
 * after that. Start scales the header and back-button fonts to the screen once.
 */
using UnityEngine;

public class GuideGUI_2 : MonoBehaviour
{
	// Shows the topic buttons for the grade band stored for the user.

	public GUIStyle topRectStyle;

	public GameObject prevMenu;
	public Vector2 scrollPosition;
	public GUIStyle guideStyle;
	public string backText;
	public GUIStyle backButtonStyle;

	public GUIStyle btnZahlenStyle;
	public GUIStyle btnGroessenStyle;
	public GUIStyle btnGeometrieStyle;
	public GUIStyle btnZeichenStyle;
	public GUIStyle btnProzenteStyle;
	public GUIStyle btnFormenStyle;

	public GameObject Zahlen5;
	public GameObject Groessen5;
	public GameObject Geometrie5;
	public GameObject Groessen7;
	public GameObject Prozente7;
	public GameObject Zeichen7;
	public GameObject Formen7;
	public GameObject Zahlen7;
	
	void Start() // Font sizes and positional adjustments
	{
		// Integer division: a 1080x1920 screen gives font size 80 and a content offset of (22,
		// 64), with the 22.5 truncated.
		topRectStyle.fontSize = Screen.height/24;
		topRectStyle.contentOffset = new Vector2(Screen.width/48, Screen.height/30);
		// Unlike the header, the back-button font follows the screen width, e.g. 1080/24 = 45.
		backButtonStyle.fontSize = Screen.width/24;
	}
	
	void Update()
	{
		
	}
	
	void OnGUI()
	{
		// Rows step by 1/8 of the height (0.15, 0.275, 0.4, 0.525, and 0.65 in the 7-10 band) and buttons are 1/10 tall,
		// leaving a 1/40 gap. The x and width keep a 5/96 margin on both sides.
		if(PlayerPrefs.GetString("Grade") == "5-6") // checks the grade segment of the user
		{
			// Zahlen
			if(GUI.Button(new Rect(5*Screen.width/96, 3*Screen.height/20, 43*Screen.width/48, Screen.height/10), GUIContent.none, btnZahlenStyle))
			{
				// Plays whatever clip the AudioSource on the main camera holds; if the main camera
				// has no such component, this throws.
				Camera.main.audio.Play();
				Zahlen5.SetActive(true);
				// Hiding this object ends its OnGUI calls, leaving the activated topic object as
				// the visible page.
				gameObject.SetActive(false);
			}
			
			//Groessen
			if(GUI.Button(new Rect(5*Screen.width/96, 11*Screen.height/40, 43*Screen.width/48, Screen.height/10), GUIContent.none, btnGroessenStyle))
			{
				Camera.main.audio.Play();
				Groessen5.SetActive(true);
				gameObject.SetActive(false);
			}
			
			//Geometrie
			if(GUI.Button(new Rect(5*Screen.width/96, 2*Screen.height/5, 43*Screen.width/48, Screen.height/10), GUIContent.none, btnGeometrieStyle))
			{
				Camera.main.audio.Play();
				Geometrie5.SetActive(true);
				gameObject.SetActive(false);
			}	
		}
		else if(PlayerPrefs.GetString("Grade") == "7-10")
		{
			// Zeichen
			if(GUI.Button(new Rect(5*Screen.width/96, 3*Screen.height/20, 43*Screen.width/48, Screen.height/10), GUIContent.none, btnZeichenStyle))
			{
				Camera.main.audio.Play();
				// In this band Zeichen takes the top row, so Zahlen and Groessen move down one row
				// while reusing the same button styles as the 5-6 band.
				Zeichen7.SetActive(true);
				gameObject.SetActive(false);
			}
			
			//Zahlen
			if(GUI.Button(new Rect(5*Screen.width/96, 11*Screen.height/40, 43*Screen.width/48, Screen.height/10), GUIContent.none, btnZahlenStyle))
			{
				Camera.main.audio.Play();
				Zahlen7.SetActive(true);
				gameObject.SetActive(false);
			}
			
			//Groessen
			if(GUI.Button(new Rect(5*Screen.width/96, 2*Screen.height/5, 43*Screen.width/48, Screen.height/10), GUIContent.none, btnGroessenStyle))
			{
				Camera.main.audio.Play();
				Groessen7.SetActive(true);
				gameObject.SetActive(false);
			}
			
			//Formen
			if(GUI.Button(new Rect(5*Screen.width/96, 21*Screen.height/40, 43*Screen.width/48, Screen.height/10), GUIContent.none, btnFormenStyle))
			{
				Camera.main.audio.Play();
				Formen7.SetActive(true);
				gameObject.SetActive(false);
			}
			
			//Prozente
			if(GUI.Button(new Rect(5*Screen.width/96, 13*Screen.height/20, 43*Screen.width/48, Screen.height/10), GUIContent.none, btnProzenteStyle))
			{
				Camera.main.audio.Play();
				Prozente7.SetActive(true);
				gameObject.SetActive(false);
			}
			
		}	
		
	}
}

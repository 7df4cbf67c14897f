/*
 * Prepares the formula-collection scene. Start looks up the eight topic pages and both guide menus
 * by name, hides all but GuideGUI_1, and stretches this object's GUITexture over the whole screen.
 * OnGUI then draws the title bar on every pass.
 */
using UnityEngine;

public class GuidesLoadBehavior : MonoBehaviour 
{
	private GameObject Zahlen5;
	private GameObject Groessen5;
	private GameObject Geometrie5;
	private GameObject Groessen7;
	private GameObject Prozente7;
	private GameObject Zeichen7;
	private GameObject Formen7;
	private GameObject Zahlen7;
	private GameObject guide_main;
	private GameObject guide_grade;
	
	public GUIStyle topRectStyle;
	public GUIStyle backButtonStyle;

	public static GameObject prevMenu;
	
	public string backText;
	
	void Start()
	{
		// GameObject.Find only returns active objects, so each page must be active in the scene
		// when Start runs, and it is kept in a field before being hidden. A missing one returns
		// null, and the SetActive call then throws.
		Zahlen5=GameObject.Find("Zahlen5");
		Zahlen5.SetActive(false);
		
		Groessen5=GameObject.Find("Groessen5");
		Groessen5.SetActive(false);
		
		Geometrie5=GameObject.Find("Geometrie5");
		Geometrie5.SetActive(false);
		
		Groessen7=GameObject.Find("Groessen7");
		Groessen7.SetActive(false);
		
		Prozente7=GameObject.Find("Prozente7");
		Prozente7.SetActive(false);
		
		Zeichen7=GameObject.Find("Zeichen7");
		Zeichen7.SetActive(false);
		
		Formen7=GameObject.Find("Formen7");
		Formen7.SetActive(false);
		
		Zahlen7=GameObject.Find("Zahlen7");
		Zahlen7.SetActive(false);
		
		guide_main=GameObject.Find("GuideGUI_1");
		guide_main.SetActive(true);
		
		guide_grade=GameObject.Find("GuideGUI_2");
		guide_grade.SetActive(false);		
		
		transform.localScale = Vector3.zero; // davon wird man super happy
		transform.position=Vector3.zero; //was zur Hilfe um diesen Blödsinnspositionsfehler rückgängig zu machen. offenbar funktioniert beides zusammen
		guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height); // Größendefinition
		
		
		// Same integer sizing as the other menus: a 1920-pixel-high screen gives font size 80.
		topRectStyle.fontSize = Screen.height/24;
		topRectStyle.contentOffset = new Vector2(Screen.width/48, Screen.height/30);
	}
	
	void Update()
	{
	}
	
	void OnGUI()
	{		
			// Lower depth values draw on top, so 0 keeps this title above GUI drawn at a higher
			// depth.
			GUI.depth = 0;
			GUI.Label(new Rect(0,0,Screen.width, Screen.height/10),"Formelsammlung",topRectStyle);
	}
	
	
}

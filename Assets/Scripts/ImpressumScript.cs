/*
 * Imprint page: draws a title bar and a back button that reactivates the main menu object and
 * hides this page, with fonts sized once in Start.
 */
using UnityEngine;

public class ImpressumScript : MonoBehaviour 
{
	public GameObject mainmenu;
	
	public Rect temprect;
	
	public GUIStyle topRectStyle;
	public GUIStyle headerStyle;
	public GUIStyle contentStyle;
	public GUIStyle backButtonStyle;
	
	public string backText;
	
	void Start()
	{
		transform.localScale = Vector3.zero; // davon wird man super happy
		transform.position=Vector3.zero; //was zur Hilfe um diesen Blödsinnspositionsfehler rückgängig zu machen. offenbar funktioniert beides zusammen
		guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height); // Größendefinition
		
		headerStyle.fontSize = Screen.height/32;
		
		contentStyle.fontSize = Screen.height/32;
		
		backButtonStyle.fontSize=Screen.width/24;
		// The offset nudges the back-button text left and down; at 1080x1920 it is (-4, 14) after
		// integer truncation.
		backButtonStyle.contentOffset=new Vector2(-Screen.width/240, 3*Screen.height/400);
		
		topRectStyle.fontSize = Screen.height/24;
		topRectStyle.contentOffset = new Vector2(Screen.width/48, Screen.height/30);
	}
	
	void Update()
	{
		
	}
	
	void OnGUI()
	{		
		GUI.depth = 0;
		GUI.Label(new Rect(0,0,Screen.width, Screen.height/10),"Impressum",topRectStyle);
		
		// Float division here: a 1080-wide screen gives a 225-pixel-wide button, sitting in the
		// bottom sixteenth of the screen.
		if(GUI.Button(new Rect(0,15*Screen.height/16,Screen.width/4.8f,Screen.height/16),backText,backButtonStyle))
		{
			Camera.main.audio.Play();
			mainmenu.SetActive(true);
			gameObject.SetActive(false);
		}
		
	}
}

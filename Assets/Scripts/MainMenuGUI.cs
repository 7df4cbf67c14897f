/*
 * Main menu: a header label, a borderless window holding four stacked buttons, an Impressum button
 * and three square social-link buttons, all laid out in fractions of the screen. The AR, Start and
 * Kompakt buttons load other scenes by name. Awards and Impressum instead swap to panels in this
 * scene that Start found by name and hid. Update quits the application while Escape is held.
 */
using UnityEngine;

public class MainMenuGUI : MonoBehaviour 
{
	private Rect mainRect;
	
	private GameObject AwardsGUI;
	private GameObject ImpressumGUI;
	private GameObject GuideGUI_1;	
	
	public GUIStyle topRectStyle;
	
	public GUIStyle btnImpressumStyle;
	
	public Rect temprect;
	
	public GUIStyle btnAR;
	public GUIStyle btnStart;
	public GUIStyle btnAward;
	public GUIStyle btnKompakt;
	
	public GUIStyle btnfbStyle;
	public GUIStyle btnGplusStyle;
	public GUIStyle btnytStyle;
	

	/// <summary>
	/// Window callback for GUI.Window below. Its rects are relative to mainRect, so an x of
	/// width/24 with width 11/12 leaves equal 1/24 margins on both sides. On a 1920-high screen the
	/// window is 960 high: AR spans 48 to 288, Start 336 to 528, Award 528 to 648, and Kompakt
	/// about 705 to 945.
	/// </summary>
	void mainRectFunc(int id)
	{
		
		//AR-Button
		if(GUI.Button (new Rect((mainRect.width)/24, (mainRect.height)/20, 11*(mainRect.width)/12, (mainRect.height)/4),GUIContent.none,btnAR))
		{
			Camera.main.audio.Play();
			Application.LoadLevel("AR");
		}
		
		
		//Start-Button
		if(GUI.Button (new Rect((mainRect.width)/24,3.5f*(mainRect.height)/10 , 11*(mainRect.width)/12, (mainRect.height)/5),GUIContent.none,btnStart))
		{
			Camera.main.audio.Play();
			//Von der MainMenu zur Lernfeld pro Klasse GUI gehen.		
			Application.LoadLevel("selectCategory");
		}
		//Award-Button
		if(GUI.Button (new Rect((mainRect.width)/24, 5.5f*(mainRect.height)/10, 11*(mainRect.width)/12, (mainRect.height)/8),GUIContent.none,btnAward))
		{
			Camera.main.audio.Play();
			//Von der MainMenu zum "AwardsGUI" Script gehen.
			AwardsGUI.SetActive(true);
			gameObject.SetActive(false);
	
		}
		
		//Kompakt-Button
		if(GUI.Button (new Rect((mainRect.width)/24,14.7f*(mainRect.height)/20, 11*(mainRect.width)/12, (mainRect.height)/4),GUIContent.none,btnKompakt))
		{
			Camera.main.audio.Play();
			Application.LoadLevel("Guides");		
		}
	}
	void Start()
	{
		transform.localScale = Vector3.zero; // davon wird man super happy
		transform.position=Vector3.zero; //was zur Hilfe um diesen Blödsinnspositionsfehler rückgängig zu machen. offenbar funktioniert beides zusammen
		guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height); // Größendefinition
		
		mainRect = new Rect(0, Screen.height/4, Screen.width,Screen.height/2);
		// Find only sees active objects, so both panels must start active; they are looked up
		// before being hidden and kept in fields for the buttons.
		AwardsGUI=GameObject.Find("AwardsGUI");
		AwardsGUI.SetActive(false);
		ImpressumGUI=GameObject.Find("ImpressumGUI");
		ImpressumGUI.SetActive(false);
		
		// On a 1080-wide screen, 13*1080/240 = 58; multiplying first means the integer result
		// loses only the final fraction to truncation.
		btnImpressumStyle.fontSize = 13 * Screen.width / 240;
	}
	
	void Update()
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();	
		}
	}
	
	void OnGUI()
	{
		
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height/5), GUIContent.none, topRectStyle);
		
		
		
		// GUIStyle.none draws no window frame, and the rect returned by GUI.Window is stored back
		// into mainRect.
		mainRect = GUI.Window(0, mainRect, mainRectFunc, GUIContent.none, GUIStyle.none);
		
		
		//Impressum-Button
		if(GUI.Button(new Rect((6*Screen.width)/8, 19*Screen.height/20, Screen.height/8,Screen.height/20),"Impressum",btnImpressumStyle))
		{
			Camera.main.audio.Play();
			//Von der MainMenu zum "ImpressumGUI" Script gehen.
			ImpressumGUI.SetActive(true);
			gameObject.SetActive(false);
	
		}
		
		//FB-Button
		if(GUI.Button (new Rect((Screen.width/16),41*(Screen.height)/48 , 5*(Screen.height)/48, 5*(Screen.height)/48),GUIContent.none,btnfbStyle))
		{
			Camera.main.audio.Play();
			Application.OpenURL("https://m.facebook.com/ExampleLearning");		
		}
		//G+ Button
		if(GUI.Button (new Rect(Screen.width/4, 41*Screen.height/48, 5*Screen.height/48, 5*Screen.height/48),GUIContent.none,btnGplusStyle))
		{
			Camera.main.audio.Play();
			Application.OpenURL("https://plus.google.com/app/basic/s?sc=po&sq=examplelearning");		
		}
		
		//youTube Button
		if(GUI.Button (new Rect(14*Screen.width/32,41*Screen.height/48, 5*Screen.height/48, 5*Screen.height/48),GUIContent.none,btnytStyle))
		{
			Camera.main.audio.Play();
			Application.OpenURL("http://m.youtube.com/user/ExampleLearningYT");		
		}
	}
	
}

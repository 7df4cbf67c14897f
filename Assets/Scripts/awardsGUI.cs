/*
 * Shows an awards screen. Start reads four category scores from PlayerPrefs, picks a badge texture
 * tier for each, and scales fonts and offsets to the screen. OnGUI draws the badges in a
 * two-by-two grid with their scores and a back button that returns to MainMenuGUI.
 */
using UnityEngine;

public class awardsGUI : MonoBehaviour {
	
	private int scoreAlgebra, scoreArithmetik, scoreFunc, scoreGeometrie;
	public Texture2D[] textureAlgebra;
	public Texture2D[] textureArithmetik;
	public Texture2D[] textureFunc;
	public Texture2D[] textureGeometrie;
	
	public GUIStyle badgeAlgebra, badgeArithmetik, badgeFunc, badgeGeometrie;
	
	public GUIStyle btnBackStyle;
	public GUIStyle scoreStyle;
	public GUIStyle topRectStyle;
	
	void Start () {
		
		Debug.Log(scoreFunc +" "+ scoreArithmetik +" "+ scoreGeometrie +" "+ scoreAlgebra);
		
		// With zero scale the GUITexture's size comes only from pixelInset, which is set to cover
		// the whole screen.
		transform.localScale = Vector3.zero;
		transform.position = Vector3.zero;
		guiTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		
		// Integer arithmetic: a screen 800 pixels high gives 11*800/400 = 22.
		scoreStyle.fontSize = (11*Screen.height)/400;
		
		scoreAlgebra = PlayerPrefs.GetInt("scoreAlgebra");
		scoreArithmetik = PlayerPrefs.GetInt("scoreArithmetik");
		// Keys are "score" followed by the category names selectCategoryGUI stores, hence the
		// spaces in this one.
		scoreFunc = PlayerPrefs.GetInt("scoreFunktionen und Statistik");
		scoreGeometrie = PlayerPrefs.GetInt("scoreGeometrie");
		
		// Tiers per category: 1..999 uses texture [0], 1000..1499 uses [1], and 1500 and up uses
		// [2]; a score of 0 or less leaves the style's background unchanged.
		if(scoreAlgebra < 1000 && scoreAlgebra > 0) {
			badgeAlgebra.normal.background = textureAlgebra[0];
		}else if(scoreAlgebra < 1500 && scoreAlgebra >= 1000) {
			badgeAlgebra.normal.background = textureAlgebra[1];
		}else if(scoreAlgebra >= 1500) {
			badgeAlgebra.normal.background = textureAlgebra[2];
		}
		
		if(scoreArithmetik < 1000 && scoreArithmetik > 0) {
			badgeArithmetik.normal.background = textureArithmetik[0];
		}else if(scoreArithmetik < 1500 && scoreArithmetik >= 1000) {
			badgeArithmetik.normal.background = textureArithmetik[1];
		}else if(scoreArithmetik >= 1500) {
			badgeArithmetik.normal.background = textureArithmetik[2];
		}
		
		if(scoreFunc < 1000 && scoreFunc > 0) {
			badgeFunc.normal.background = textureFunc[0];
		}else if(scoreFunc < 1500 && scoreFunc >= 1000) {
			badgeFunc.normal.background = textureFunc[1];
		}else if(scoreFunc >= 1500) {
			badgeFunc.normal.background = textureFunc[2];
		}
		
		if(scoreGeometrie < 1000 && scoreGeometrie > 0) {
			badgeGeometrie.normal.background = textureGeometrie[0];
		}else if(scoreGeometrie < 1500 && scoreGeometrie >= 1000) {
			badgeGeometrie.normal.background = textureGeometrie[1];
		}else if(scoreGeometrie >= 1500) {
			badgeGeometrie.normal.background = textureGeometrie[2];
		}
		
		Debug.Log(scoreFunc +" "+ scoreArithmetik +" "+ scoreGeometrie +" "+ scoreAlgebra);
		
		btnBackStyle.fontSize = Screen.width/24;
		topRectStyle.fontSize = (3*Screen.height)/80;
		
		btnBackStyle.contentOffset = new Vector2(-Screen.width/240, (3*Screen.height)/400);
		
		topRectStyle.padding.left = Screen.width/24;
		topRectStyle.padding.top = (3*Screen.height)/80;
	}
	
	void Update () {
		
	}
	public Rect temprect = new Rect();
	public string back;
	public GameObject MainMenuGUI;
	void OnGUI () {
		
		GUI.Label(new Rect(0f, 0f, Screen.width,Screen.height/10), "Auszeichnungen", topRectStyle);
		
		// Badges are squares 23/48 of the screen width wide, in columns starting at w/96 and
		// 24.5w/48; on a 480-pixel-wide screen that is 230 pixels at x=5 and x=245.
		GUI.Label(new Rect(Screen.width/96,(9*Screen.height)/40,(23*Screen.width)/48,(23*Screen.width)/48), GUIContent.none, badgeAlgebra);
		
		GUI.Label(new Rect((24.5f*Screen.width)/48f,Screen.height/5,(23*Screen.width)/48,(23*Screen.width)/48), GUIContent.none, badgeArithmetik);
		
		GUI.Label(new Rect(Screen.width/96,(23*Screen.height)/40,(23*Screen.width)/48,(23*Screen.width)/48), GUIContent.none, badgeFunc);
		
		GUI.Label(new Rect((24.5f*Screen.width)/48f,(11*Screen.height)/20,(23*Screen.width)/48,(23*Screen.width)/48), GUIContent.none, badgeGeometrie);
		
		// Score labels use zero-size rects, so only their position beside the badge is given.
		GUI.Label(new Rect(Screen.width/4,(27*Screen.height)/80,0f,0f), scoreAlgebra.ToString()+"\nPunkte", scoreStyle);
		
		GUI.Label(new Rect((3*Screen.width)/4,(53*Screen.height)/80,0f,0f), scoreGeometrie.ToString()+"\nPunkte", scoreStyle);
		
		GUI.Label(new Rect((3*Screen.width)/4,(5*Screen.height)/16,0f,0f), scoreArithmetik.ToString()+"\nPunkte", scoreStyle);
		
		GUI.Label(new Rect(Screen.width/4,(55*Screen.height)/80,0f,0f), scoreFunc.ToString()+"\nPunkte", scoreStyle);
		
		// Plays the main camera's audio, then swaps this screen for MainMenuGUI by activating that
		// object and deactivating this one.
		if(GUI.Button(new Rect(0f, (15*Screen.height)/16, Screen.width/4.8f,Screen.height/16),back,btnBackStyle)){
			Camera.main.audio.Play();
			MainMenuGUI.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}

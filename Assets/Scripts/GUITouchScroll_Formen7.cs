/*
 * Shows a German reference sheet of formulas in a scroll view: headers, text labels and four
 * images, scrolled by a one-finger drag with a short glide after release. Start scales the styles
 * to the screen and estimates the content height once. Update turns touches into changes of
 * scrollPosition. OnGUI opens a borderless window, and its DoWindow draws the column and writes
 * the scroll view's returned position back to the same field. The scrollable extent comes from
 * totalHeight rather than from the laid-out labels, so any change to the drawn content needs a
 * matching change in Start.
 */
using UnityEngine;

public class GUITouchScroll_Formen7 : MonoBehaviour
{
	/// <summary>
	/// Seconds over which the speed left at release falls linearly to zero.
	/// </summary>
	private const float inertiaDuration = 0.5f;
	public GUISkin optionsSkin;
	public GUIStyle rowSelectedStyle;
	
	private float scrollVelocity;
	private float timeTouchPhaseEnded;
	public Vector2 scrollPosition;
	public int numRows;
	public Vector2 rowSize;
	public Vector2 windowMargin;
	public Vector2 listMargin;
	private Rect windowRect;
	
	public Vector2 headerSize;
	public GUIStyle headerStyle;
	
	Rect rList;
	public GUIStyle wbgStyle;
	public GUIStyle tbgStyle;
	public GUIStyle bbgStyle;
	public GUIStyle rbgLeftStyle;
	public GUIStyle rbgStyle;
	public GUIStyle imgStyle;
	
	private float totalHeight;
	
	public Texture2D[] imgList;
	
	private string wbg1 = "Größen, die benutzt werden: Flächeninhalt A, Umfang u, Höhe h,\n\nGrundseite g, Diagonalen e, f";
	
	private string tbg1 = "Größen, die benutzt werden: Volumen V, Grundfläche G, Oberfläche O, Mantelfläche M, Raumdiagonale e, Höhe h.";
	
	private string tbg2 = "Größen, die benutzt werden: Flächeninhalt A, Umfang u, Radius r, Durchmesser d, Kreisbogen b, Kreiszahl π = 3,141 ...";
	
	void Start() {
		// The window starts below the top tenth of the screen and fills the other nine tenths, so
		// an 800 px tall screen gives y = 80 and a height of 720.
		windowRect = new Rect (0, Screen.height/10, Screen.width+windowMargin.x, 9*Screen.height/10);
		
		// Define Styles
		headerStyle.fontSize = Screen.width/24;
		headerStyle.padding = new RectOffset(Screen.width/20,0,Screen.height/80,0);
		
		// Sizes are integer fractions of the screen, so a 1080 px wide screen gets a font size of
		// 1080/26 = 41 and side padding of 1080/24 = 45.
		wbgStyle.fontSize = Screen.width/26;
		wbgStyle.padding = new RectOffset(Screen.width/24,Screen.width/24,Screen.height/40,0);
		
		tbgStyle.fontSize = Screen.width/26;
		tbgStyle.padding = new RectOffset(Screen.width/24,Screen.width/24,Screen.height/40,0);
		
		rbgStyle.fontSize = Screen.width/26;
		rbgStyle.padding = new RectOffset(Screen.width/24,Screen.width/24,Screen.height/80,0);
		
		bbgStyle.fontSize = Screen.width/26;
		bbgStyle.padding = new RectOffset(Screen.width/24,Screen.width/24,Screen.height/40,0);
		
		imgStyle.margin = new RectOffset(Screen.width/48,Screen.width/48,Screen.height/80,Screen.height/80);
		
		// Calculate total layout height
		
		float maxWidth = Screen.width;
		
		float myBottomImgHeight;
		// This uses integer division, so on an 800 px tall screen 6*800/7 = 685; the value is
		// added once in the sum and again after the loop.
		if (Screen.height <= 480) {
			myBottomImgHeight = Screen.height/3;
		} else {
			myBottomImgHeight = 6*Screen.height/7;
		}
		// The three info texts are measured as one string in tbgStyle at full width, in place of
		// their three separate labels, and the fixed 850 is added unchanged.
		totalHeight = 2*headerSize.y + 
						tbgStyle.CalcHeight(new GUIContent(tbg1+tbg2+wbg1), maxWidth)+ 
						rbgStyle.CalcHeight(new GUIContent("\n\n\n"), maxWidth)+ 
						44*Screen.height/75+ 
						myBottomImgHeight+ 
						850; //spacing from my calculations
		
		foreach(Texture2D texture in imgList) {
			// Each image adds half its pixel height, using integer division.
			totalHeight += texture.height/2;
		}
		
		totalHeight += myBottomImgHeight;
	}
	
	void Update() {
		if(Input.touchCount == 1) { 
			Touch touch = Input.touches[0]; // this particular touch object stops getting updated after TouchPhase.Ended
			
			if (touch.phase == TouchPhase.Began) {
				scrollVelocity = 0;
				myPosY = 0;
			} else if (touch.phase == TouchPhase.Canceled) {
			} else if (touch.phase == TouchPhase.Moved) {
				// Touch y grows upward, so dragging up raises scrollPosition.y and the content
				// follows the finger.
				scrollPosition.y += touch.deltaPosition.y;
				// Only the last Moved frame's delta and time are kept. A tap with no Moved frame
				// keeps the 0 set in Began, so no glide follows it.
				myPosY = touch.deltaPosition.y;
				myTime = touch.deltaTime;
			} else if (touch.phase == TouchPhase.Ended) {
				//Inertial scrolling calculations happen when there is no more screen contact
				if (Mathf.Abs(myPosY) >= 10) {
				// Velocity is in pixels per second, taken from the last Moved frame of this touch
				// and truncated to an int. Moves under 10 pixels leave the velocity at zero.
				scrollVelocity = (int)(myPosY/myTime);
				}
				timeTouchPhaseEnded = Time.time;
			}
		} else {
			if(scrollVelocity != 0) {
				// This runs whenever the touch count is not one, two fingers included. With a
				// speed of 1250 px/s, 0.25 s after release t = 0.5 and the frame speed is 625;
				// Mathf.Lerp clamps t to 1.
				float t = (Time.time - timeTouchPhaseEnded)/inertiaDuration;
				
				float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
				scrollPosition.y += frameVelocity * Time.deltaTime;
				
				// t is already divided by inertiaDuration, so the velocity is cleared once the
				// full duration has passed.
				if(t >= 1) 
				{
					scrollVelocity = 0;
				}
			}
		}	
	}

	/// <summary>
	/// These carry the last drag step from a Moved frame to the Ended frame of the same touch.
	/// </summary>
	private float myPosY;
	private float myTime;
	
	void OnGUI()
	{
		GUI.skin = optionsSkin;
		GUI.depth = 1;
		
		// Window id 1 with GUIStyle.none draws no frame, only what DoWindow lays out.
		GUI.Window(1, windowRect, DoWindow, GUIContent.none, GUIStyle.none);
	}
	
	void DoWindow(int windowID)
	{
		Vector2 listSize = new Vector2 (windowRect.width - (2*listMargin.x), windowRect.height - (2*listMargin.y));
		Rect sList = new Rect(listMargin.x, listMargin.y, listSize.x, listSize.y);
		// The content height is the Start estimate, which sets how far the view can scroll.
		rList = new Rect(0,0, Screen.width, totalHeight);
		scrollPosition = GUI.BeginScrollView (sList, scrollPosition, rList, false, false);
		
		GUILayout.BeginVertical(GUILayout.Width(Screen.width));
		
		// Datenblatt aus der Formelsammlung
		GUILayout.Label (wbg1, wbgStyle, GUILayout.Width(Screen.width));
		
		GUILayout.Label ("Dreiecke", headerStyle);
		// Every image label shares imgStyle, so its background must be set just before each label;
		// index 3 below needs at least four textures.
		imgStyle.normal.background = imgList[0];
		GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width(Screen.width-2*imgStyle.margin.left), GUILayout.Height(Screen.height/2));
		
		GUILayout.Label ("Vierecke", headerStyle);
		imgStyle.normal.background = imgList[1];
		GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width(Screen.width-2*imgStyle.margin.left), GUILayout.Height(Screen.height));
		
		GUILayout.Label ("Körper", headerStyle);
		GUILayout.Label (tbg1, tbgStyle, GUILayout.Width(Screen.width));
		imgStyle.normal.background = imgList[2];
		GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width(Screen.width-2*imgStyle.margin.left), GUILayout.Height(5*Screen.height/3));
		
		GUILayout.Label ("Kreise und Kreisteile", headerStyle);
		GUILayout.Label (tbg2, tbgStyle, GUILayout.Width(Screen.width));
		imgStyle.normal.background = imgList[3];
		
		// Platz für die Förmchen
		float myBottomImgHeight;
		if (Screen.height <= 480) {
			// These heights differ from the ones in Start's estimate.
			myBottomImgHeight = 2.8f*Screen.height/4;
		} else {
			myBottomImgHeight = 2.5f*Screen.height/4;
		}
		GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width(Screen.width-2*imgStyle.margin.left), GUILayout.Height(myBottomImgHeight));
		
		GUILayout.Space(Screen.height/4);
		GUILayout.EndVertical();
		GUI.EndScrollView ();
	}
}

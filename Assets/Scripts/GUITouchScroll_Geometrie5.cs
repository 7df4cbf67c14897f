/*
 * Shows a German geometry sheet on lines, parallels, right angles, quadrilaterals and symmetry in
 * a scroll view. The view scrolls with a one-finger drag and a short glide after release. Start
 * scales the styles to the screen and estimates the content height once. Update turns touches into
 * changes of scrollPosition. OnGUI opens a borderless window whose DoWindow lays out the sections
 * and writes the scroll view's returned position back to that field. Scrolling reaches only as far
 * as totalHeight, so drawn content and the estimate must change together.
 */
using UnityEngine;

public class GUITouchScroll_Geometrie5 : MonoBehaviour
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
	
	
	private string wbg1 = "Mit einem Lineal kannst du eine gerade Linie zeichnen. Gerade Linien, die keinen Anfangs- und keinen Endpunkt haben, heißen Geraden. Ein Strahl hat einen Anfangs-, aber keinen Endpunkt. Wenn du eine Gerade oder einen Strahl zeichnest, kannst du immer nur einen Teil davon zeichnen - egal, wie groß dein Papier ist.\n\nEine Strecke hat einen Anfangs- und einen Endpunkt. Sie ist die kürzeste Verbindung zwischen zwei Punkten.\n";
	
	private string tbg1 = "Zwei Geraden, die sich nicht schneiden (auch nicht außerhalb deines Papiers!),heißen parallel. Parallele Geraden haben überall den gleichen Abstand voneinander.";
	private string tbg2 = "Faltest du ein Stück Papier wie auf den Bildern unten, so erhältst du zwei Faltlinien, die senkrecht zueinander sind.";
	private string wbg2 = "Eine geschlossene Figur mit vier geraden Seiten nennt man Viereck. Du kennst einige besondere Vierecke:\n\nEin Viereck mit vier rechten Winkeln heißt Rechteck. In einem Rechteck sind gegenüberliegende Seiten jeweils gleich lang und parallel.\n\nEin Quadrat ist ein besonderes Rechteck: Alle vier Seiten sind gleich lang.\n\nVerschiebst du eine Seite eines Rechtecks entlang dieser Seite, so erhältst du ein Parallelogramm. Gegenüberliegende Seiten sind gleich lang und parallel.\n\nEin Parallelogramm mit gleich langen Seiten heißt Raute.";
	private string tbg3 = "Zwei zueinander senkrechte Geraden bilden vier rechte Winkel miteinander. \n\nEin rechter Winkel wird mit einem Viertelkreisbogen und einem kleinen Punkt gekennzeichnet.";
	private string tbg4 = "Dein Geodreieck ist ein halbes Quadrat und hat an der Spitze einen rechten Winkel. Benutze ihn aber nicht, wenn du einen rechten Winkel zeichnen sollst. Mache es so, wie im großen Bild gezeigt. Das ist genauer.";
	private string tbg5 = "Die grünen Figuren kannst du an einer gestrichelten Geraden so zusammenfalten, dass die beiden Teile genau aufeinander passen. Eine solche Figur nennt man achsensymmetrisch, die Gerade heißt Symmetrieachse.\n\nManche Figuren wie das Quadrat und das Rechteck haben mehrere Symmetrieachsen, sie sind mehrfach achsensymmetrisch.";
	
	private float totalHeight;
	
	public Texture2D[] imgList;
	
	
	void Start() {
		// The window starts at a tenth of the screen height and is nine tenths tall; its width
		// adds windowMargin.x to the screen width.
		windowRect = new Rect (0, Screen.height/10, Screen.width+windowMargin.x, 9*Screen.height/10);
		
		// Define Styles
		headerStyle.fontSize = Screen.width/24;
		headerStyle.padding = new RectOffset(Screen.width/20,0,Screen.height/80,0);
		
		// Font sizes and padding are integer fractions of the screen, so a 1080 px wide screen
		// gives a font size of 41 and side padding of 45.
		wbgStyle.fontSize = Screen.width/26;
		wbgStyle.padding = new RectOffset(Screen.width/24,Screen.width/24,Screen.height/40,0);
		
		tbgStyle.fontSize = Screen.width/26;
		tbgStyle.padding = new RectOffset(Screen.width/24,Screen.width/24,Screen.height/40,0);
		
		rbgStyle.fontSize = Screen.width/26;
		rbgStyle.padding = new RectOffset(Screen.width/24,Screen.width/24,Screen.height/80,0);
		
		imgStyle.margin = new RectOffset(Screen.width/48,Screen.width/48,Screen.height/80,Screen.height/80);
		
		// Calculate total layout height
		
		float maxWidth = Screen.width;
		
		float myBottomImgHeight;
		// On screens up to 480 px tall this term is negative and subtracts half the screen height,
		// so 480 gives -240.
		if (Screen.height <= 480) {
			myBottomImgHeight = -Screen.height/2;
		} else {
			myBottomImgHeight = Screen.height/2;
		}
		// The two wbg texts and the five tbg texts are each measured as one joined string at full
		// width, and the fixed 250 is added unchanged.
		totalHeight = 4*headerSize.y + 
						wbgStyle.CalcHeight(new GUIContent(wbg1+wbg2), maxWidth)+ 
						tbgStyle.CalcHeight(new GUIContent(tbg1+tbg2+tbg3+tbg4+tbg5), maxWidth)+ 
						rbgStyle.CalcHeight(new GUIContent("\n\n\n"), maxWidth)+ 
						44*Screen.height/75+ 
						myBottomImgHeight+ 
						250; //spacing from my calculations
		
		foreach(Texture2D texture in imgList) {
			// Each image adds two thirds of its pixel height, so a 600 px texture adds 400.
			totalHeight += texture.height/1.5f;
		}
	}
	
	void Update() {
		if(Input.touchCount == 1) { 
			Touch touch = Input.touches[0]; 
			
			if (touch.phase == TouchPhase.Began) {
				scrollVelocity = 0;
				myPosY = 0;
			} else if (touch.phase == TouchPhase.Canceled) {
				
			} else if (touch.phase == TouchPhase.Moved) {
				// Touch y grows upward, so dragging up raises scrollPosition.y and the content
				// follows the finger.
				scrollPosition.y += touch.deltaPosition.y;
				// Only the last Moved frame is kept. Began clears myPosY, so a touch with no Moved
				// frame ends without a glide.
				myPosY = touch.deltaPosition.y;
				myTime = touch.deltaTime;
			} else if (touch.phase == TouchPhase.Ended) {
				//Inertial scrolling calculations happen when there is no more screen contact
				if (Mathf.Abs(myPosY) >= 10) {
					// A final step of 20 px over 0.016 s gives 1250 px/s, truncated to an int;
					// steps under 10 px leave the speed as it was.
					scrollVelocity = (int)(myPosY/myTime);
				}
				timeTouchPhaseEnded = Time.time;
			}
		} else {
			if(scrollVelocity != 0) {
				// This also runs while two or more fingers touch. At t = 0.5 the frame speed is
				// half the release speed, and Mathf.Lerp clamps t above 1.
				float t = (Time.time - timeTouchPhaseEnded)/inertiaDuration;
				
				float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
				scrollPosition.y += frameVelocity * Time.deltaTime;
				
				// t is normalized, so the glide stops once it reaches 1.
				if(t >= 1) 
				{
					scrollVelocity = 0;
				}
			}
		}	
	}
	
	/// <summary>
	/// These hold the last drag step between the Moved and Ended frames of one touch.
	/// </summary>
	private float myPosY;
	private float myTime;
	
	void OnGUI()
	{
		GUI.skin = optionsSkin;
		GUI.depth = 1;
		
		// Window id 1 with GUIStyle.none draws no frame of its own.
		GUI.Window(1, windowRect, DoWindow, GUIContent.none, GUIStyle.none);
	}
	
	void DoWindow(int windowID)
	{
		Vector2 listSize = new Vector2 (windowRect.width - (2*listMargin.x), windowRect.height - (2*listMargin.y));
		Rect sList = new Rect(listMargin.x, listMargin.y, listSize.x, listSize.y);
		// The content rect height is the Start estimate, not the measured layout.
		rList = new Rect(0,0, Screen.width, totalHeight);
		scrollPosition = GUI.BeginScrollView (sList, scrollPosition, rList, false, false);
		
		GUILayout.BeginVertical(GUILayout.Width(Screen.width));
		
		// Datenblatt aus der Formelsammlung
		
		GUILayout.Label ("Gerade und Co.", headerStyle);
		GUILayout.Label (wbg1, wbgStyle, GUILayout.Width(Screen.width));
		
		GUILayout.Label ("Parallel", headerStyle);
		GUILayout.Label (tbg1, tbgStyle, GUILayout.Width(Screen.width));
		
		GUILayout.Label ("Senkrecht", headerStyle);
		GUILayout.Label (tbg2, tbgStyle, GUILayout.Width(Screen.width));
		// All image labels share imgStyle, so the background is swapped right before each one. The
		// indices used need at least three textures in imgList.
		imgStyle.normal.background = imgList[0];
		GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width(Screen.width-2*imgStyle.margin.left), GUILayout.Height(8*Screen.height/25));
		
		GUILayout.Label (tbg3, tbgStyle, GUILayout.Width(Screen.width));
		
		// Die Rubrik "Tipp"
		GUILayout.Label ("Tipps und Tricks", rbgStyle, GUILayout.Width(Screen.width/2));
		
		GUILayout.BeginHorizontal();
		// The left stripe's height is the measured height of tbg2 in tbgStyle plus tbg4 in
		// bbgStyle, both at full screen width.
		float heightBorder = tbgStyle.CalcHeight(new GUIContent(tbg2), Screen.width)+bbgStyle.CalcHeight(new GUIContent(tbg4), Screen.width);
		// A narrow label one twenty-sixth of the screen wide sits beside the tip column, which
		// takes the other twenty-five twenty-sixths.
		GUILayout.Label (GUIContent.none, rbgLeftStyle, GUILayout.Width(Screen.width/26), GUILayout.Height (heightBorder));
		
		GUILayout.BeginVertical();
		GUILayout.Label (tbg4, tbgStyle, GUILayout.Width(25*Screen.width/26));
		
		imgStyle.normal.background = imgList[1];
		GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width(Screen.width-2*imgStyle.margin.left), GUILayout.Height(4*Screen.height/15));
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		
		// Rubrik "Vierecke"
		GUILayout.Label ("\nVierecke", headerStyle);
		GUILayout.Label (wbg2, wbgStyle, GUILayout.Width(Screen.width));
		
		imgStyle.normal.background = imgList[2];
		GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width(Screen.width-2*imgStyle.margin.left), GUILayout.Height(8*Screen.height/25));
		
		GUILayout.Label ("\nVierecke", headerStyle);
		GUILayout.Label (tbg3, tbgStyle, GUILayout.Width(Screen.width));
		
		// Texture 1 is drawn a second time here, with the same height as in the tip section.
		imgStyle.normal.background = imgList[1];
		GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width(Screen.width-2*imgStyle.margin.left), GUILayout.Height(4*Screen.height/15));
		
		// Rubrik "Achsensymmetrie"
		GUILayout.Label ("\nAchsensymetrie", headerStyle);
		GUILayout.Label (tbg5, tbgStyle, GUILayout.Width(Screen.width));
		
		// This adds a quarter of the screen height of empty space after the last text.
		GUILayout.Space(Screen.height/4);
		GUILayout.EndVertical();
		GUI.EndScrollView ();
	}
}

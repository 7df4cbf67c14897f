/*
 * Draws a scrollable page of headers, text blocks and images with Unity's immediate-mode GUI and
 * scrolls it by touch. Start sizes the styles from the screen and estimates the content height
 * once. Update moves scrollPosition while one finger drags. After release it keeps gliding with a
 * speed that fades to zero over inertiaDuration. OnGUI opens a frameless window whose DoWindow
 * lays the content out inside a scroll view, so scrollPosition is shared by Update and DoWindow.
 */
using UnityEngine;

public class GUITouchScroll_Zahlen7 : MonoBehaviour
{

	/// <summary>
	/// Glide speed in pixels per second, set on release; a nonzero value means a glide is in
	/// progress.
	/// </summary>
	private float scrollVelocity=0;
	/// <summary>
	/// Release time that the fade is measured from.
	/// </summary>
	private float timeTouchPhaseEnded;
	private const float inertiaDuration = 0.5f;

	public GUISkin optionsSkin;
	public GUIStyle rowSelectedStyle;

	public Vector2 scrollPosition=Vector2.zero;
	//window and row size values
	public int numRows = 10;
	public Vector2 rowSize = new Vector2 (300, 40);
	public Vector2 windowMargin = new Vector2 (0, 20);
	public Vector2 listMargin = new Vector2 (0, 5);

	/// <summary>
	/// Starts a tenth of the screen down and fills the other nine tenths; on an 800-pixel-tall
	/// screen y is 80 and the height is 720.
	/// </summary>
	Rect windowRect;

	public Vector2 headerSize = new Vector2(480, 80);
	public GUIStyle headerStyle;

	Rect rList;

	public GUIStyle wbgStyle;
	public GUIStyle tbgStyle;
	public GUIStyle bbgStyle;
	public GUIStyle rbgLeftStyle;
	public GUIStyle rbgStyle;
	public GUIStyle imgStyle;
	/// <summary>
	/// Scroll content height, fixed in Start; the view can't scroll past it, so content added in
	/// DoWindow needs more height here.
	/// </summary>
	float totalHeight;

	public Texture2D[] imgList;

	string wbg1;
	string bbg1;
		
	string tbg1;
	string bbg2;

	string tbg2;

	/// <summary>
	/// Delta and duration of the last Moved frame only; Ended derives the release speed from them.
	/// </summary>
	float myPosY;
	float myTime;

	void Start()
	{
		windowRect = new Rect(0, Screen.height/10, Screen.width + windowMargin.x, 9*Screen.height/10);

		// Sizes follow the screen width with integer division; at 720 wide, headers get 30 and
		// body text 27.
		headerStyle.fontSize = (Screen.width) / 24;
		headerStyle.padding = new RectOffset(Screen.width/20, 0, Screen.height/80, 0);

		wbgStyle.fontSize = Screen.width / 26;
		wbgStyle.padding = new RectOffset (Screen.width/24, Screen.width/24, Screen.height/40, 0);

		tbgStyle.fontSize = Screen.width / 26;
		tbgStyle.padding = new RectOffset (Screen.width/24, Screen.width/24, Screen.height/40, 0);

		rbgStyle.fontSize = Screen.width/26;
		rbgStyle.padding = new RectOffset(Screen.width/24, Screen.width/24, Screen.height/80, 0);

		bbgStyle.fontSize = (Screen.width)/26;
		bbgStyle.padding = new RectOffset(Screen.width/24, Screen.width/24, Screen.height/40, 0);

		imgStyle.margin = new RectOffset(Screen.width/48, Screen.width/48, Screen.height/80, Screen.height/80);

		// These texts must be set before the content height is measured below.
		wbg1 = "Große Zahlen kann man zweckmäßig als Produkt einer Dezimalzahl größer als 1 und kleiner als 10 einer Zehnerpotenz ausdrücken.";
		bbg1 = "Beispiele:\u00035740000 = 5,74 • 10(exp)6\n\u0003Bei kleinen Zahlen verfährt man entsprechend.\n\n0,0000026 = 2,6 • 10(exp)6";
		tbg1 = "In der Praxis wird vor allem bei Dezimalzahlen gerundet, da man häufig nicht so viele Nachkommastellen wie vorhanden benötigt. Beim Runden werden alle Ziffern, die auf eine bestimmte Ziffer folgen, durch Nullen ersetzt.\n\nAbrunden\n\nDie betreffende Ziffer wird nicht verändert, wenn dieser vor der Nulleneinsetzung eine 0, 1, 2, 3 oder 4 folgte.";
		bbg2 = "Beispiele:\u0003Wir runden auf zwei Nachkommastellen:\n\n3,642  ≈ 3,64\n\n12,5636789  ≈ 12,56";
		tbg2 = "Wird eine „9“ um 1 erhöht, wird aus „9“ eine „0“ und die vorstehende Ziffer erhöht sich um 1. Die „0“ am Ende wird mitgeschrieben. Das verdeutlicht, dass gerundet wurde.";

		float scrW = Screen.width;
		float rbgSpace = 0f;

		// Integer arithmetic: at height 800 the extra space is 4*800/5 = 640; at 480 it is 240.
		if (Screen.height <= 480)
		{
			rbgSpace = Screen.height/2;
		}
		else
		{
			rbgSpace = 4* Screen.height/5;
		}

		// Estimates the height from two header heights, all texts measured as one block at full
		// width, three lines of tip text, fixed screen fractions, the extra space and 600 pixels
		// of padding.
		totalHeight = 2*headerSize.y + tbgStyle.CalcHeight(new GUIContent(tbg1 + bbg1 + bbg2 + wbg1 + tbg2), scrW) + rbgStyle.CalcHeight(new GUIContent("\n\n\n"), scrW) + (44 * Screen.height / 75) + rbgSpace + 600f;
		// Each texture adds a third of its pixel height, with integer division.
		foreach (Texture2D i in imgList)
			totalHeight += i.height/3;

		totalHeight += rbgSpace;
	}

	void Update()
	{
		// A single finger drags; with zero or several touches the glide branch runs instead.
		if (Input.touchCount == 1) 
		{

			Touch touch = Input.touches [0];

			switch (touch.phase) 
			{
			case TouchPhase.Began:
				// A new touch stops any glide at once.
				scrollVelocity = 0.0f;
				myPosY = 0;
				break;
			case TouchPhase.Canceled:
				break;
			case TouchPhase.Moved:
				// Touch y grows upward, so dragging up increases the offset.
				scrollPosition.y += touch.deltaPosition.y;
				myPosY = touch.deltaPosition.y;
				myTime = touch.deltaTime;
				break;
			case TouchPhase.Ended:
				
				// A last frame that moves under 10 pixels counts as a stop, so there is no glide;
				// 30 pixels in 0.016 s gives 1875 px/s.
				if (Mathf.Abs(myPosY) >= 10)
					scrollVelocity = (int) (myPosY / myTime);

				timeTouchPhaseEnded = Time.time;
				break;
			}

		}
		else 
		{
			if (scrollVelocity != 0.0f)
			{
				// slowly reduce the scrollVelocity to 0
				float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;

				// t ranges from 0 at the start to 1 at the end of the inertia duration
				float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
				// Lerp clamps t, so at t = 0.5 the glide runs at half the release speed.
				scrollPosition.y += frameVelocity * Time.deltaTime;
				// Velocity is cleared when t reaches 1, at the end of the fade.
				if (t >= 1)
				{
					scrollVelocity = 0.0f;
				}
			}

		}
	}

	void OnGUI()
	{

		GUI.skin = optionsSkin;

		GUI.depth = 1;
		// Passing no style leaves the window without a frame; DoWindow fills it.
		GUI.Window(1, windowRect, DoWindow, GUIContent.none, GUIStyle.none);
	}

	// Make the contents of the window
	void DoWindow(int windowID)
	{
		Vector2 window = new Vector2(windowRect.width - 2 * listMargin.x, windowRect.height - 2 * listMargin.y);
		Rect myRectList = new Rect(listMargin.x, listMargin.y, window.x, window.y);
		rList = new Rect(0, 0, Screen.width, totalHeight);
		// The position that BeginScrollView returns is stored back, so GUI scrolling and touch
		// scrolling share one offset.
		scrollPosition = GUI.BeginScrollView(myRectList, scrollPosition, rList, false, false);
		GUILayout.BeginVertical(GUILayout.Width(Screen.width));
		
		GUILayout.Label("Zahlenmengen", headerStyle);

		// imgStyle is reused for every image by swapping its background, so imgList needs at least
		// seven textures.
		imgStyle.normal.background = imgList[0];
		GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - 2*imgStyle.margin.left), GUILayout.Height(Screen.height/2));

		GUILayout.Label("\nZehnerpotenzen", headerStyle);

		imgStyle.normal.background = imgList[1];
		GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - 2*imgStyle.margin.left), GUILayout.Height(6*Screen.height/25));

		GUILayout.Label("\nSchreibweisen mit Zehnerpotenzen", headerStyle);
		GUILayout.Label(wbg1, wbgStyle, GUILayout.Width(Screen.width));
		GUILayout.Label(bbg1, bbgStyle, GUILayout.Width(Screen.width));


		GUILayout.Label("Runden von Dezimalzahlen", headerStyle);
		GUILayout.Label(tbg1, tbgStyle, GUILayout.Width(Screen.width));
		GUILayout.Label(bbg2, bbgStyle, GUILayout.Width(Screen.width));
		GUILayout.Label("Tipps und Tricks", rbgStyle, GUILayout.Width(Screen.width/2));

		GUILayout.BeginHorizontal();
		// The left bar takes the measured height of the tip text, so it spans the whole text.
		float temp = tbgStyle.CalcHeight(new GUIContent(tbg2), Screen.width);
		GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width(Screen.width/26), GUILayout.Height(temp));
		GUILayout.BeginVertical();
		GUILayout.Label(tbg2, tbgStyle, GUILayout.Width(25*Screen.width/26));
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();

		GUILayout.Label("Klammerregeln", headerStyle);

		imgStyle.normal.background = imgList[2];
		GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - 2*imgStyle.margin.left), GUILayout.Height(Screen.height/2));

		GUILayout.Label("Vorzeichenregeln", headerStyle);

		imgStyle.normal.background = imgList[3];
		GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - 2*imgStyle.margin.left), GUILayout.Height(12*Screen.height/25));

		GUILayout.Label("Binomische Formeln", headerStyle);

		imgStyle.normal.background = imgList[4];
		GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - 2*imgStyle.margin.left), GUILayout.Height(Screen.height/5));

		GUILayout.Label("Potenzen", headerStyle);

		imgStyle.normal.background = imgList[5];
		GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - 2*imgStyle.margin.left), GUILayout.Height(8*Screen.height/25));

		GUILayout.Label("Potenzgesetze", headerStyle);

		imgStyle.normal.background = imgList[6];
		GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - 2*imgStyle.margin.left), GUILayout.Height(6*Screen.height/25));

		// Blank space at the end so the last image can scroll clear of the bottom edge.
		GUILayout.Space(Screen.height/4);
		GUILayout.EndVertical();

		GUI.EndScrollView();
	}
}

/*
 * Shows two full-screen-height images in a scroll view driven by touch. Start sizes the styles and
 * sets the content height once from the texture sizes. Update moves scrollPosition while one
 * finger drags, then lets it glide with a speed that fades to zero over inertiaDuration. OnGUI
 * opens a frameless window whose DoWindow draws the images, reading and writing the same
 * scrollPosition.
 */
using UnityEngine;

public class GUITouchScroll_Zeichen7 : MonoBehaviour
{

	/// <summary>
	/// Pixels per second after release; zero means no glide.
	/// </summary>
	private float scrollVelocity=0;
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
	/// The scroll view can't go past this height, so it must cover both images.
	/// </summary>
	float totalHeight;

	public Texture2D[] imgList;

	/// <summary>
	/// Delta and duration of the last Moved frame, used on release.
	/// </summary>
	float myPosY;
	float myTime;

	void Start()
	{
		// Leaves the top tenth of the screen free and uses the rest.
		windowRect = new Rect(0, Screen.height/10, Screen.width + windowMargin.x, 9*Screen.height/10);
		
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

		float rbgSpace = 0f;
		
		// Screens up to 480 pixels tall get no extra space; an 800-pixel screen gets 640.
		if (Screen.height <= 480)
		{
			rbgSpace = 0f;
		}
		else
		{
			rbgSpace = 4* Screen.height/5;
		}

		// Adds half of each texture's height; this field starts at zero, so the sum assumes Start
		// runs once.
		foreach (Texture2D i in imgList)
			totalHeight += i.height/2;
		
		// 850 pixels of padding on top of the images and the extra space.
		totalHeight += rbgSpace + 850f;
	}

	void Update()
	{
		if (Input.touchCount == 1) 
		{
			
			// Only the first touch is read, and only when exactly one finger is down.
			Touch touch = Input.touches [0];
			
			switch (touch.phase) 
			{
			case TouchPhase.Began:
				scrollVelocity = 0.0f;
				myPosY = 0;
				break;
			case TouchPhase.Canceled:
				break;
			case TouchPhase.Moved:
				scrollPosition.y += touch.deltaPosition.y;
				// Records only this frame's movement, overwriting earlier frames.
				myPosY = touch.deltaPosition.y;
				myTime = touch.deltaTime;

				break;
			case TouchPhase.Ended:
				
				// A move under 10 pixels gives no glide; 20 pixels in 0.02 s gives 1000 px/s.
				if (Mathf.Abs(myPosY) >= 10)
					scrollVelocity = (int) (myPosY / myTime);

				// Taken on every release, even one that starts no glide.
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
				// Scaling by the frame time gives pixels per second.
				scrollPosition.y += frameVelocity * Time.deltaTime;
				// With t normalised, the glide ends when the fade reaches zero.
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
		GUI.Window(1, windowRect, DoWindow, GUIContent.none, GUIStyle.none);
	}

	void DoWindow(int windowID)
	{

		Vector2 window = new Vector2(windowRect.width - 2 * listMargin.x, windowRect.height - 2 * listMargin.y);

		Rect myRectList = new Rect(listMargin.x, listMargin.y, window.x, window.y);
		rList = new Rect(0, 0, Screen.width, totalHeight);
		// The returned position is written back, so touch and GUI scrolling share one value.
		scrollPosition = GUI.BeginScrollView(myRectList, scrollPosition, rList, false, false);

		GUILayout.BeginVertical(GUILayout.Width(Screen.width));
		// imgStyle is reused for both images, so imgList needs at least two entries.
		imgStyle.normal.background = imgList[0];
		GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - 2*imgStyle.margin.left), GUILayout.Height(Screen.height));

		imgStyle.normal.background = imgList[1];
		GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - 2*imgStyle.margin.left), GUILayout.Height(Screen.height));

		// A quarter screen of blank space after the last image.
		GUILayout.Space(Screen.height/4);
		GUILayout.EndVertical();

		GUI.EndScrollView();
	}
}

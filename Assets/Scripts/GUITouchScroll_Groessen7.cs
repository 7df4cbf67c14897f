/*
 * Shows a touch-scrollable page of headers, two inset images and a bordered note inside a
 * borderless GUI window that fills the lower nine tenths of the screen. Start scales the styles to
 * the screen and works out the content height once. Update turns single-finger drags into scroll
 * offset and adds a half-second fling after release. OnGUI and DoWindow then draw the page at that
 * offset. scrollPosition is the state they share: Update writes it from touches, and DoWindow
 * passes it through GUI.BeginScrollView and stores the result back.
 */
using System.Timers;
using UnityEngine;

public class GUITouchScroll_Groessen7 : MonoBehaviour
{

    // a constant for how long the scroll velocity should be actif
    private const float inertiaDuration = 0.5f;

    // A public skin to use in the inspector
    public GUISkin optionsSkin;

    public GUIStyle rowSelectedStyle;
    /// <summary>
    /// Fling speed in pixels per second, set when the finger lifts; while it is nonzero and no
    /// single touch is down, Update keeps coasting.
    /// </summary>
    float scrollVelocity;

    // a variable to hold the time when the last touch phase ended (when the user releases their finger)
    float timeTouchPhaseEnded;
    public Vector2 scrollPosition;
    public int numRows = 0;
    public Vector2 rowSize;
    public Vector2 windowMargin;
    public Vector2 listMargin;
    /// <summary>
    /// Set once in Start from the screen size and only read afterwards, so a screen size change
    /// after Start is not picked up.
    /// </summary>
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
    string tbg1;
    /// <summary>
    /// Height of the scrollable content rect, computed only in Start; it bounds how far the view
    /// can scroll.
    /// </summary>
    private float totalHeight;

    public Texture2D[] imgList;

    void Start()
    {
        tbg1 = "In der EDV bedeutet „Kilo“ nicht „1 000“ sondern „210 = 1 024“." +
            "\n\nEntsprechend bedeutet „Mega“ nicht 1 000 · 1 000, sondern 1024 · 1 024." +
            "\n\n1 Megabyte = 1 024 Kilobyte = 210 Kilobyte = 210 · 210 Byte" +
            "\n\n1 Kilobyte = 210 Byte" +
            "\n\n1 Byte = 23 bit (kleinste adressierbare Einheit)" +
            "\n\n1 bit: Binärentscheidung" +
            "\n\n(0 oder 1, nein/ja, wahr/falsch, …)";

        // Example at 1080x1920: y = 192 and height = 1728, so the window fills the lower nine
        // tenths; integer division rounds the offset down.
        windowRect = new Rect(0,
            Screen.height / 10,
            Screen.width + windowMargin.x,
            9 * Screen.height / 10);

        // Font sizes and paddings follow the screen width so text scales with the device; these
        // assignments change the inspector-assigned styles in place.
        headerStyle.fontSize = Screen.width / 24;
        headerStyle.padding = new RectOffset(Screen.width / 20, 0,
            Screen.height / 80, 0);

        wbgStyle.fontSize = Screen.width / 26;
        wbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24,
            Screen.height / 40, 0);

        tbgStyle.fontSize = Screen.width / 26;
        tbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24,
            Screen.height / 40, 0);

        rbgStyle.fontSize = Screen.width / 26;
        rbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24, Screen.height / 80, 0);

        imgStyle.margin = new RectOffset(Screen.width / 48, Screen.width / 48, Screen.height / 80, Screen.height / 80);

        float tw = Screen.width;
        float th;
        // Integer division: a 1920-pixel-high screen gives th = 960, a 480-pixel one gives 160.
        if (Screen.height <= 480) th = Screen.height / 3;
        else th = Screen.height / 2;
        // Estimates the drawn content from two headers, the note wrapped at full width, the short
        // label, a fixed share of the screen height (44 * 1920 / 75 = 1126 in integer math), th
        // and 250 pixels of slack.
        totalHeight = 2 * headerSize.y +
        tbgStyle.CalcHeight(new GUIContent(tbg1), tw) +
        rbgStyle.CalcHeight(new GUIContent("\n\n\n"), tw) +
        44 * Screen.height / 75 +
        th + 250;

        // Each texture adds a third of its pixel height; if imgList is unassigned, this foreach
        // throws a NullReferenceException.
        foreach (Texture2D img in imgList)
            totalHeight += img.height / 3;
    }
    /// <summary>
    /// Last Moved delta and its frame time; they persist across frames so that the release can
    /// derive a fling from the final movement.
    /// </summary>
    float myPosY = 0;
    float myTime = 0;

    void Update()
    {
        // Only a single touch scrolls; with zero touches or several touches, the coasting branch
        // below runs instead.
        if (Input.touchCount == 1)
        {
            // iTouch is a touch object
            Touch iTouch = Input.touches[0];

            // determine the touch phase
            if (iTouch.phase == TouchPhase.Began)
            {
                // Clearing myPosY means a tap without movement leaves no fling on release.
                scrollVelocity = 0f;
                myPosY = 0;
            }
            else if (iTouch.phase == TouchPhase.Moved)
            {
                // The drag moves the content one pixel per pixel of finger travel.
                scrollPosition.y += iTouch.deltaPosition.y;
                myPosY = iTouch.deltaPosition.y;
                myTime = iTouch.deltaTime;
            }
            else if (iTouch.phase == TouchPhase.Ended)
            {
                // A fling starts only if the last move was at least 10 px, which also keeps myTime
                // from being used when no move happened; e.g. 20 px in 0.016 s gives 1250 px/s,
                // truncated to an int.
                if (Mathf.Abs(myPosY) >= 10)
                { scrollVelocity = (int)(myPosY / myTime); }
                // set the time of ending
                timeTouchPhaseEnded = Time.time;
            }
        }
        // Otherwise, coast to a stop after the last touch moved
        else if (scrollVelocity != 0.0f)
        {
            // slow down over time
            float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;

            // Lerp clamps t to 0..1, so speed falls linearly to zero over 0.5 s; 0.25 s after
            // release t = 0.5, and a 1250 px/s fling moves at 625 px/s.
            float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
            scrollPosition.y += frameVelocity * Time.deltaTime;

            // after N seconds, we've stopped
            if (t >= 1)
                scrollVelocity = 0.0f;
        }
    }

    void OnGUI()
    {
        // Window 1 has no title and GUIStyle.none, so only DoWindow's content is drawn, without a
        // frame.
        GUI.skin = optionsSkin;
        GUI.depth = 1;
        GUI.Window(1, windowRect, DoWindow, GUIContent.none, GUIStyle.none);
    }

    void DoWindow(int windowID)
    {
        // The visible area is the window inset by listMargin on every side, in window-local
        // coordinates.
        Vector2 dimensions = new Vector2(windowRect.width - (2 * listMargin.x), windowRect.height - (2 * listMargin.y));

        Rect rTemp = new Rect(listMargin.x, listMargin.y, dimensions.x, dimensions.y);
        rList = new Rect(0, 0, Screen.width, totalHeight);
        // Storing the returned position back keeps Update's touch scrolling and the scroll view in
        // step.
        scrollPosition = GUI.BeginScrollView(rTemp, scrollPosition, rList, false, false);

        GUILayout.BeginVertical(GUILayout.Width(Screen.width));

        GUILayout.Label("Maßeinheiten", headerStyle);
        // imgStyle is shared by both image labels, so its background must be set right before each
        // one; imgList needs at least two textures.
        imgStyle.normal.background = imgList[0];
        GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - (2 * imgStyle.margin.left)), GUILayout.Height(Screen.height));
        GUILayout.Label("Einheitenvorsätze", headerStyle);
        imgStyle.normal.background = imgList[1];
        GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - (2 * imgStyle.margin.left)), GUILayout.Height(3 * Screen.height / 5));
        GUILayout.Label("Beachte", rbgStyle, GUILayout.Width(Screen.width / 2));
        GUILayout.BeginHorizontal();
        // Measures the note so that the narrow left strip beside it gets the same height.
        float th = tbgStyle.CalcHeight(new GUIContent(tbg1), Screen.width);

        GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width(Screen.width / 26), GUILayout.Height(th));
        GUILayout.BeginVertical();
        GUILayout.Label(tbg1, tbgStyle, GUILayout.Width(25 * Screen.width / 26));
        GUILayout.EndVertical();
        GUILayout.EndHorizontal();
        // Adds a quarter screen of blank space after the note.
        GUILayout.Space(Screen.height / 4);
        GUILayout.EndVertical();
        GUI.EndScrollView();
    }

}

/*
 * Shows a touch-scrollable page of an explanatory paragraph, three headers and six tall images
 * inside a borderless GUI window that fills the lower nine tenths of the screen. Start fills the
 * paragraph, scales the styles and sets the scrollable height from the paragraph plus five screen
 * heights. Update moves scrollPosition with a single finger and lets a release fling coast to rest
 * over half a second. OnGUI opens the window, and DoWindow draws the page through
 * GUI.BeginScrollView at that position. imgList must hold at least six textures, because DoWindow
 * indexes 0 to 5.
 */
using System.Timers;
using UnityEngine;

public class GUITouchScroll_Prozente7 : MonoBehaviour
{

    // a constant for how long the scroll velocity should be actif
    private const float inertiaDuration = 0.5f;

    // A public skin to use in the inspector
    public GUISkin optionsSkin;

    public GUIStyle rowSelectedStyle;
    /// <summary>
    /// Fling speed in pixels per second; it is nonzero only between a fast release and the end of
    /// the 0.5 s coast.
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
    /// Set only in Start, so layout uses the screen size at that moment.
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
    /// <summary>
    /// Paragraph drawn under the first header; measured in Start and drawn with wbgStyle in
    /// DoWindow.
    /// </summary>
    string wbg1;
    /// <summary>
    /// Height of the scroll content, fixed after Start.
    /// </summary>
    private float totalHeight;
    public Texture2D[] imgList;

    void Start()
    {
		wbg1 = "Das Ganze ist der Grundwert G." +
            " Der Grundwert stellt die Bezugsgröße dar und von ihm" +
            " werden die Prozente berechnet." +
            " Er wird dazu in 100 gleiche Teile zerlegt." +
            " Der Prozentsatz p (ohne %-Zeichen, p % ist der Bruch p/100)" +
            " gibt den Anteil vom Ganzen in Prozent an, also wie viele" +
            " Hundertstel zu nehmen sind." +
            " Der Prozentwert W ist dann die Größe des Anteils.";

        // For a 1080x1920 screen this gives a window at y = 192, 1728 px high.
        windowRect = new Rect(0,
            Screen.height / 10,
            Screen.width + windowMargin.x,
            9 * Screen.height / 10);

        // Font sizes and padding are fractions of the screen size; e.g. body text at 1080 wide is
        // 1080 / 26 = 41 px.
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

        bbgStyle.fontSize = Screen.width / 26;
        bbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24,
            Screen.height / 40, 0);

        imgStyle.margin = new RectOffset(Screen.width / 48, Screen.width / 48, Screen.height / 80, Screen.height / 80);

        float tw = Screen.width;
        float th;
        if (Screen.height <= 480) th = Screen.height / 3;
        else th = Screen.height / 2;
        // wbg1 is measured with tbgStyle but drawn with wbgStyle; Start gives both the same font
        // size and padding, so the measurement fits the drawn text.
        totalHeight = 4 * headerSize.y +
        tbgStyle.CalcHeight(new GUIContent(wbg1), tw) +
        250;
        // The six images in DoWindow take h/2 + h + h/1.5 + h + h/2 + h, about 4.67 screen
        // heights; adding 5 * Screen.height covers them.
        totalHeight += 5 * Screen.height;
    }
    /// <summary>
    /// Last drag delta and frame time, kept so that the Ended phase can compute a fling speed.
    /// </summary>
    float myPosY = 0;
    float myTime = 0;

    void Update()
    {
        // Scrolling reacts to exactly one touch; any other count lets the coasting branch run.
        if (Input.touchCount == 1)
        {
            // iTouch is a touch object
            Touch iTouch = Input.touches[0];

            // determine the touch phase
            if (iTouch.phase == TouchPhase.Began)
            {
                // A new touch stops any coast, and clearing myPosY prevents a fling from a tap
                // without movement.
                scrollVelocity = 0f;
                myPosY = 0;
            }
            else if (iTouch.phase == TouchPhase.Moved)
            {
                // Adds the finger's vertical pixel delta directly to the scroll offset.
                scrollPosition.y += iTouch.deltaPosition.y;
                myPosY = iTouch.deltaPosition.y;
                myTime = iTouch.deltaTime;
            }
            else if (iTouch.phase == TouchPhase.Ended)
            {
                // A release below 10 px of last movement gives no fling; otherwise speed = delta /
                // frame time, e.g. 15 px / 0.01 s = 1500 px/s.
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

            // Mathf.Lerp clamps t, so the speed decays linearly to zero over 0.5 s and never
            // reverses direction.
            float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
            scrollPosition.y += frameVelocity * Time.deltaTime;

            // after N seconds, we've stopped
            if (t >= 1)
                scrollVelocity = 0.0f;
        }
    }

    void OnGUI()
    {
        GUI.skin = optionsSkin;
        GUI.depth = 1;
        // An untitled window with GUIStyle.none shows no frame, only the scroll view from
        // DoWindow.
        GUI.Window(1, windowRect, DoWindow, GUIContent.none, GUIStyle.none);
    }

    void DoWindow(int windowID)
    {
        Vector2 dimensions = new Vector2(windowRect.width - (2 * listMargin.x), windowRect.height - (2 * listMargin.y));
        Rect rTemp = new Rect(listMargin.x, listMargin.y, dimensions.x, dimensions.y);
        rList = new Rect(0, 0, Screen.width, totalHeight);
        // The scroll view writes back the clamped position, which Update then continues from.
        scrollPosition = GUI.BeginScrollView(rTemp, scrollPosition, rList, false, false);

        GUILayout.BeginVertical(GUILayout.Width(Screen.width));

        GUILayout.Label("Grundwert, Prozente und Prozentwert", headerStyle);
        GUILayout.Label(wbg1, wbgStyle, GUILayout.Width(Screen.width));
        GUILayout.Label("Berechnung des Prozentwertes", headerStyle);
        // Each image label reuses imgStyle, so its background is reassigned before each draw;
        // indexing past imgList's length throws.
        imgStyle.normal.background = imgList[0];
        GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - (2 * imgStyle.margin.left)), GUILayout.Height(Screen.height / 2));
        imgStyle.normal.background = imgList[1];
        GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - (2 * imgStyle.margin.left)), GUILayout.Height(Screen.height));
        GUILayout.Label("Berechnung des Prozentsatzes", headerStyle);
        imgStyle.normal.background = imgList[2];
        // Screen.height / 1.5f is float division, e.g. 1280 px at 1920 high.
        GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - (2 * imgStyle.margin.left)), GUILayout.Height(Screen.height / 1.5f));
        imgStyle.normal.background = imgList[3];
        GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - (2 * imgStyle.margin.left)), GUILayout.Height(Screen.height));
        GUILayout.Label("Berechnung des Prozentwertes", headerStyle);
        imgStyle.normal.background = imgList[4];
        GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - (2 * imgStyle.margin.left)), GUILayout.Height(Screen.height / 2));
        imgStyle.normal.background = imgList[5];
        GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width(Screen.width - (2 * imgStyle.margin.left)), GUILayout.Height(Screen.height));
        // A quarter screen of blank space follows the last image.
        GUILayout.Space(Screen.height / 4);
        GUILayout.EndVertical();
        GUI.EndScrollView();
    }

}

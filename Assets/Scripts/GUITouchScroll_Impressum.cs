/*
 * Shows a touch-scrollable page of text blocks and headers inside a borderless GUI window that
 * fills the lower nine tenths of the screen. [ExecuteInEditMode] makes Start, Update and OnGUI run
 * in the editor as well as in play mode. Start fills the five text blocks, scales the styles and
 * estimates the content height. Update converts single-finger drags into scroll offset with a
 * half-second fling. DoWindow draws the blocks inside GUI.BeginScrollView at scrollPosition.
 * windowRect, the styles and totalHeight are all set in Start, so Start has to run before the
 * first OnGUI.
 */
using System.Timers;
using UnityEngine;

[ExecuteInEditMode]
public class GUITouchScroll_Impressum : MonoBehaviour
{

    // a constant for how long the scroll velocity should be actif
    private const float inertiaDuration = 0.5f;

    // A public skin to use in the inspector
    public GUISkin optionsSkin;

    public GUIStyle rowSelectedStyle;
    /// <summary>
    /// Fling speed in pixels per second, taken from the last drag movement when the finger lifts;
    /// it is reset to zero when a new touch begins or when the coast ends.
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
    /// Computed once in Start; OnGUI and DoWindow only read it.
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
    public GUIStyle tbgSmallStyle;
    /// <summary>
    /// Content height for the scroll view; it is set only in Start and limits how far the page can
    /// scroll.
    /// </summary>
    private float totalHeight;
    public Texture2D[] imgList;

    /// <summary>
    /// Text blocks filled in Start and drawn in order by DoWindow; they are null until Start runs.
    /// </summary>
    string tbg1;
    string tbg2;
    string tbg3;
    string tbg4;
    string tbg5;

    void Start()
    {
        // At 1920 px high the window starts at y = 192 and is 1728 px tall; its width adds
        // windowMargin.x to the screen width.
        windowRect = new Rect(0,
            Screen.height / 10,
            Screen.width + windowMargin.x,
            9 * Screen.height / 10);

        // Headers use a larger font (width/20) than body text (width/26); at 1080 px wide that is
        // 54 px versus 41 px after integer division.
        headerStyle.fontSize = Screen.width / 20;
        headerStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24, Screen.height / 40, 0);

        wbgStyle.fontSize = Screen.width / 26;
        wbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24,
            Screen.height / 40, 0);

        tbgStyle.fontSize = Screen.width / 26;
        tbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24,
            Screen.height / 40, 0);

        // The small style's font is width/30, which is 36 px at 1080 wide; it is used for the one
        // line drawn right after the first header.
        tbgSmallStyle.fontSize = Screen.width / 30;
        tbgSmallStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24,
            Screen.height / 40, 0);

        rbgStyle.fontSize = Screen.width / 26;
        rbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24, Screen.height / 80, 0);

        bbgStyle.fontSize = Screen.width / 26;
        bbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24,
            Screen.height / 40, 0);


        // imgStyle gets margins here, but DoWindow in this class draws no image.
        imgStyle.margin = new RectOffset(Screen.width / 48, Screen.width / 48, Screen.height / 80, Screen.height / 80);
        tbg1 = "\nBelnorio GmbH,\u0003\nein Unternehmen der" +
            "\n\u0003Vallevia Bildungsholding";

        tbg2 = "\nMusterstraße 1" +
            "\n12345 Musterstadt" +
            "\nTel. +49 (0) 1 23/45 67-01" +
            "\nFax +49 (0) 1 23/45 67-133" +
            "\nE-Mail: info@belnorio.example";

        tbg3 = "Geschäftsführer: Max Mustermann, Erika Musterfrau" +
        "\nSitz der Gesellschaft: Musterstadt" +
        "\nRegistergericht: HRB 0000" +
        "\nUSt-IdNr. DE000000000" +
        "\nV.i.S.d. § 55 RStV: Max Mustermann" +
        "\n(Anschrift wie oben)";

        tbg4 = "\nBeispielweg 2" +
        "\n54321 Beispielstadt" +
        "\nTel.: +49 (0)123 45 67 89 00" +
        "\nWeb: http://www.telvetor.example" +
        "\neMail: team@telvetor.example";

        tbg5 = "Trotz sorgfältiger inhaltlicher Kontrolle übernehmen wir keine Haftung für die Inhalte " +
        "externer Links. Für den Inhalt der verlinkten Seiten sind ausschließlich deren Betreiber verantwortlich.";

        float tw = Screen.width;
        float th;
        // th is a quarter of the height on screens up to 480 px and a third above that; 1920 gives
        // 640.
        if (Screen.height <= 480) th = Screen.height / 4;
        else th = Screen.height / 3;
        // A single CalcHeight over all five blocks joined, at full width, approximates the five
        // labels drawn separately; three headers, th and 250 px are added on top.
        totalHeight = 3 * headerSize.y +
            tbgStyle.CalcHeight(new GUIContent(tbg1 + tbg2 + tbg3 + tbg4 + tbg5), tw) +
            th + 250;
    }

    float myPosY = 0;
    float myTime = 0;

    void Update()
    {
        // Only exactly one touch drags; zero or multiple touches fall through to the coasting
        // branch.
        if (Input.touchCount == 1)
        {
            // iTouch is a touch object
            Touch iTouch = Input.touches[0];

            // determine the touch phase
            if (iTouch.phase == TouchPhase.Began)
            {
                // Resetting myPosY stops a motionless tap from reusing the previous drag's delta
                // as a fling.
                scrollVelocity = 0f;
                myPosY = 0;
            }
            else if (iTouch.phase == TouchPhase.Moved)
            {
                // Adds the finger's vertical pixel delta to the offset, so the content follows the
                // finger.
                scrollPosition.y += iTouch.deltaPosition.y;
                myPosY = iTouch.deltaPosition.y;
                myTime = iTouch.deltaTime;
            }
            else if (iTouch.phase == TouchPhase.Ended)
            {
                // Requires at least 10 px of final movement; e.g. 30 px over 0.02 s gives a fling
                // of 1500 px/s, cast to int.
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

            // Because Lerp clamps t, speed drops linearly from scrollVelocity to zero over
            // inertiaDuration; at t = 0.5, half the fling speed is applied for this frame's
            // deltaTime.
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
        // GUIStyle.none and an empty title make the window invisible apart from DoWindow's
        // content.
        GUI.Window(1, windowRect, DoWindow, GUIContent.none, GUIStyle.none);
    }

    void DoWindow(int windowID)
    {
        Vector2 dimensions = new Vector2(windowRect.width - (2 * listMargin.x), windowRect.height - (2 * listMargin.y));
        Rect rTemp = new Rect(listMargin.x, listMargin.y, dimensions.x, dimensions.y);
        rList = new Rect(0, 0, Screen.width, totalHeight);
        // The content rect is as wide as the screen and totalHeight tall; the returned position is
        // stored back so Update continues from it.
        scrollPosition = GUI.BeginScrollView(rTemp, scrollPosition, rList, false, false);

        GUILayout.BeginVertical(GUILayout.Width(Screen.width));
        // Each text label is pinned to the full screen width, the same width used for CalcHeight
        // in Start.
        GUILayout.Label(tbg1, tbgStyle, GUILayout.Width(Screen.width));
        GUILayout.Label(tbg2, tbgStyle, GUILayout.Width(Screen.width));
        GUILayout.Label(tbg3, tbgStyle, GUILayout.Width(Screen.width));

        GUILayout.Label("Technische Umsetzung", headerStyle);
        GUILayout.Label("TelveTor - Augmented Reality Solutions", tbgSmallStyle, GUILayout.Width(Screen.width));
        GUILayout.Label(tbg4, tbgStyle, GUILayout.Width(Screen.width));
        GUILayout.Label("\nHaftungsausschluss", headerStyle);
        GUILayout.Label(tbg5, tbgStyle, GUILayout.Width(Screen.width));
        // Leaves a quarter screen of blank space below the last block.
        GUILayout.Space(Screen.height / 4);
        GUILayout.EndVertical();
        GUI.EndScrollView();
    }

}

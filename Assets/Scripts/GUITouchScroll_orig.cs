using UnityEngine;

public class GUITouchScroll_orig : MonoBehaviour 
{
	#region Private
	// Duration of scrolling after finger leftoff
	private const float inertiaDuration = 0.5f;
	// Items selected
	private int selected = -1;
	private float scrollVelocity;
	private float timeTouchPhaseEnded;
		
	#endregion

	#region Public
	// Player options GUIskin
	public GUISkin optionsSkin;
	// Empty scrolling List
	public Vector2 scrollPosition;
	// Number of rows to be displayed
	public int numRows;
	// Dimension of each row
	public Vector2 rowSize;
	// Window padding
	public Vector2 windowMargin;
	// Padding between the list outline and rows
	public Vector2 listMargin;
	// The style to highlight touched items
	public GUIStyle rowSelectedStyle;
	#endregion

	// Content to show on screen

	//The key variables
	Rect windowRect;
	//Überschrift
	public Vector2 headerSize;
	public GUIStyle headerStyle;
	//Bereich der Scroll-Liste
	Rect rList;
	//Background Text
	public GUIStyle wbgStyle;
	//Hintergrund Tips und Tricks
	public GUIStyle tbgStyle;
	//Hintergrund Beispiele
	public GUIStyle bbgStyle;
	//Hintergrund rechte Seite links
	public GUIStyle rbgLeftStyle;
	//Hintergrund rechte Seite rechts
	public GUIStyle rbgStyle;
	//Hintergrund Bilder
	public GUIStyle imgStyle;
	//Texte
	string wbg1;
	string tbg1;
	string bbg1;
	string tbg2;
	string bbg2;
	string wbg2;
	string tbg3;
	string tbg4;
	string tbg5;
	string bbg3;
	//to change the layout, texts
	float totalHeight;
	public Texture2D [] imgList;

	#region Unity Methods
	// Use this for initialization
	void Start () 
	{
		wbg1 = "Natürliche Zahlen brauchst du zum Zählen und Nummerieren:\n\n"+
				"11 Fußballspieler, 100 Euro, der 7. Zwerg, der 24. Matchball. "+
				"Es gibt unendlich viele natürliche Zahlen, die kleinste ist 0," +
				 "die zweitkleinste 1 usw. Kommazahlen wie 2,45 oder Brüche wie 1/3 sind dagegen keine natürlichen Zahlen.\n" ;
		tbg1 = "Zahlen schreiben wir normalerweise im Zehnersystem („Dezimalsystem“)."+
				"Mithilfe der 10 Ziffern 0, 1, 2, 3, 4, 5, 6, 7, 8 und 9 und der Stufenzahlen " +
				"1,10, 100, 1 000, … kannst du jede natürliche Zahl darstellen. Welchen Wert eine Ziffer darstellt, hängt dabei von der Stelle ab, an der sie steht.";
		bbg1 = "Beispiele:\n\u0003\n" +
				"578 = 5 • 100 + 7 • 10 + 8 • 1\u0003\n\n5780 = 5 • 1000 + 7 • 100 + 8 • 10 + 0 • 1";
		tbg2 = "Sehr große natürliche Zahlen kannst du übersichtlicher schreiben, wenn du sie von hinten in Dreierpäckchen abteilst: "+
			    "2 348 709 400 lässt sich besser lesen als 2348709400." +
				"Telefonnummern teilt man von hinten in Zweier-, Kontonummern in Dreierpäckchen ab:";
		bbg2 = "Beispiele:\u0003\nTel.: 0 12 34 – 5 67 89\u0003\nKto.-Nr.: 356 274 241";
		wbg2 = "NEWS aus der Karlsschule\n\n" +
				"Eine Umfrage unter unseren 842 Schülern ergab, dass 478 von ihnen mit dem Bus zur Schule kommen, 242 " +
				"mit dem Fahrrad und der Rest zu Fuß oder mit dem Auto.";
		tbg3 = "Oft werden Größen oder Anzahlen in Diagrammen veranschaulicht. " +
				"Häufig findest du Stabdiagramme (links), Säulendiagramme (rechts oben) und Figurendiagramme (rechts unten).";
		tbg4 = "Auch wenn keine Regierung sie erlassen hat: Für das Rechnen gibt es Gesetze." +
				" Die wichtigsten sind:\n\n" +
				"1. Du darfst in einer Summe die Summanden,\n" +
				"\t in einem Produkt die Faktoren vertauschen" +
				"\n\t (Kommutativ- oder Vertauschungsgesetz):\n\t \u00033 + 5 = 5 + 3 = 8\u0003\n\t 3 • 5 = 5 • 3 = 15\n\n" +

				"2. Bei mehreren Summanden und bei mehreren" +
				"\n\t Faktoren darfst du dir den Rechenweg aussuchen" +
				"\n\t (Assoziativ- oder erbindungsgesetz):\u0003"+
				"\n\t (3 + 5) + 15 = 3 + (5 + 15) = 23\u0003\n\t (3 • 5) • 15 = 3 • (5 • 15) = 225\n\n"+

				"3. Klammern kannst du so auflösen (Distributiv- oder" +
				"\n\t Verteilungsgesetz):\u0003\n\t 8 • (10 + 5) = 8 • 10 + 8 • 5 = 120" +
				"\n\t \u0003(80 + 16) : 8 = 80 : 8 + 16 : 8 = 12";
		tbg5 = "Für die Subtraktion und die Division gelten das Vertauschungs- und das Verbindungsgesetz nicht. "+ 
			   "Falls nur Strichrechnung oder nur Punktrechnung auftritt, darfst du aber Zahlen umstellen, wenn du ihre Rechenzeichen mitnimmst:";
		bbg3 = "Beispiele:\n" +
				"\u000385 + 43 – 15 = 85 – 15 + 43 = 70 + 43 = 113\n" +
				"\u0003140 • 8 : 14 = 140 : 14 • 8 = 10 • 8 = 80";
		#endregion



		//initialize the key variables
		// Position of the window
		windowRect.center = new Vector2(0, Screen.height/10);
		windowRect.width = Screen.width + windowMargin.x;
		windowRect.height = 9 * Screen.height/10;

		// These are integer divisions, so sizes round down to whole pixels; 720 px wide gives font
		// size 30.
		headerStyle.fontSize = Screen.width/24;
		headerStyle.padding = new RectOffset(Screen.width/20, 0, Screen.height/80, 0);

		wbgStyle.fontSize = Screen.width/26;
		wbgStyle.padding = new RectOffset(Screen.width/24, Screen.width/24, Screen.height/40, 0);

		tbgStyle.fontSize = Screen.width/26;
		tbgStyle.padding = new RectOffset(Screen.width/24, Screen.width/24, Screen.height/40, 0);

		bbgStyle.fontSize = Screen.width/26;
		bbgStyle.padding = new RectOffset(Screen.width/24, Screen.width/24, Screen.height/40, 0);

		rbgStyle.fontSize = Screen.width/26;
		rbgStyle.padding = new RectOffset(Screen.width/24, Screen.width/24, Screen.height/80, 0);

		imgStyle.margin = new RectOffset(Screen.width/48, Screen.width/48, Screen.height/80, Screen.height/80);

		float scrW = Screen.width;
		float rbgSpace;
		if (Screen.height <= 480)
			rbgSpace = Screen.height/3;
		else
			rbgSpace = Screen.height/2;
			
		//it can be changed if the explanation changes
		totalHeight = 4 * headerSize.y + wbgStyle.CalcHeight(new GUIContent(wbg1+wbg2), scrW) + tbgStyle.CalcHeight(new GUIContent(tbg1+tbg2+tbg3+tbg4+tbg5), scrW)
					+ bbgStyle.CalcHeight(new GUIContent(bbg1+bbg2+bbg3), scrW) + rbgStyle.CalcHeight(new GUIContent("\n\n\n"), scrW)
					+ 44*Screen.height/75 + rbgSpace + 250;

	}
	

	// Update is called once per frame
	void Update () 
	{
		// Zero or several fingers fall to the else branch, so inertia also keeps running during a
		// two-finger touch.
		if(Input.touchCount == 1)
		{ // user is touching the screen with a single touch
			Touch touch = Input.touches[0];

			if(touch.phase == TouchPhase.Began)
			{ // user just started touching the screen this frame
				// Stop scrolling
				scrollVelocity = 0;
			}
			else if(touch.phase == TouchPhase.Canceled)
			{//phone is locked while just scrolling up or down
				//unselect
				selected = -1;
			}
			else if(touch.phase == TouchPhase.Moved)
			{ // user is currently scrolling the window
				// Easy, just calculate its scrolling position
				// by getting its delta movement
				// unselect
				selected = -1;
				// Touch y grows upwards and GUI y grows downwards, so adding the delta directly
				// makes the content follow the finger.
				scrollPosition.y += touch.deltaPosition.y;
			}
			else if(touch.phase == TouchPhase.Ended)
			{ // user has just stopped touching the screen
			  // note the time the touch phase ended for countdown
				if(selected > -1) 
				{ // the user selected a row
					Debug.Log ("Player selected row "+ selected);
				}
				else
				{ // the finger just left the screen, start inertia scrolling
					// A lift-off slower than 10 px in its last frame gives no inertia; the cast
					// drops the fractional pixels per second.
					if(Mathf.Abs(touch.deltaPosition.y) >= 10) {
						// row is unselected, start inertia scrolling
						scrollVelocity = (int)(touch.deltaPosition.y/touch.deltaTime);
					}
					timeTouchPhaseEnded = Time.time;
				}
			}
		}
		else
		{ // user has lifted off finger, no more touching
			selected = -1;
			if(scrollVelocity != 0.0f)
			{ // if there is still some velocity recorded
				// lerp the velocity down towards zero
				float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
				// Lerp clamps t to 0..1, so speed falls linearly from the lift-off velocity; 1000
				// px/s at 0.1 s after lift-off gives t = 0.2 and 800 px/s.
				float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
				scrollPosition.y += frameVelocity * Time.deltaTime;

				if(t >= 1)
					scrollVelocity = 0.0f;
			}
		}
	}
	
	// GUI: create the window and inside the window, create the list
	void OnGUI () 
	{
		GUI.skin = optionsSkin;
		// A lower depth draws on top, so GUIs with depth below 1 cover this window.
		GUI.depth = 1;
		// The window ID must be unique among windows drawn in the same frame.
		GUI.Window (1, windowRect, DoWindow, GUIContent.none, GUIStyle.none);
	}

	//window Start
	void DoWindow (int windowID) 
	{
		// Calculate actual size of scroll list
		Vector2 size = new Vector2(windowRect.width - (2*listMargin.x), 
		                           windowRect.height - (2*listMargin.y));

		// Create the desired Scroll List
		Rect r = new Rect(listMargin.x, listMargin.y, size.x, size.y);

		//start of the scrolling space
		rList = new Rect(0, 0, Screen.width, totalHeight);

		scrollPosition = GUI.BeginScrollView(r, scrollPosition, rList, false, false);
		GUILayout.BeginVertical(GUILayout.Width (Screen.width));
		//Construct the Scroll List - All
			GUILayout.Label ("Natürliche Zahlen", headerStyle);
			GUILayout.Label (wbg1, wbgStyle, GUILayout.Width (Screen.width));

			GUILayout.Label ("Dezimalsystem", headerStyle);
				GUILayout.Label (tbg1, tbgStyle, GUILayout.Width (Screen.width));
				GUILayout.Label (bbg1, bbgStyle, GUILayout.Width (Screen.width)); 

		// imgStyle is shared by both images, so its background must be set immediately before each
		// image label; imgList needs at least two entries.
		imgStyle.normal.background = imgList[0];
				GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width (Screen.width - 2*imgStyle.margin.left), GUILayout.Height (8*Screen.height/25));	
		
				GUILayout.Label ("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));	
				GUILayout.BeginHorizontal (); 
				// Sizes the left accent bar to the combined height of the tip text and its
				// examples.
				float heightBorder = tbgStyle.CalcHeight(new GUIContent(tbg2), Screen.width) + bbgStyle.CalcHeight (new GUIContent(bbg2), Screen.width);
						GUILayout.Label (GUIContent.none, rbgLeftStyle, GUILayout.Width(Screen.width/26), GUILayout.Height (heightBorder));
				GUILayout.BeginVertical();
						// Together with the 1/26 bar this fills the row; 780 px wide gives a 30 px
						// bar and 750 px text.
						GUILayout.Label (tbg2, tbgStyle, GUILayout.Width(25*Screen.width/26));
						GUILayout.Label (bbg2, bbgStyle);
				GUILayout.EndVertical();
				GUILayout.EndHorizontal();

			GUILayout.Label ("\nDiagramme", headerStyle);
			GUILayout.Label (wbg2, wbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label (tbg3, tbgStyle, GUILayout.Width (Screen.width));

		imgStyle.normal.background = imgList[1];
				GUILayout.Label (GUIContent.none, imgStyle, GUILayout.Width (Screen.width - 2*imgStyle.margin.left), GUILayout.Height (4*Screen.height/15));	

			GUILayout.Label ("\nRechengesetze", headerStyle);
			GUILayout.Label (tbg4, tbgStyle, GUILayout.Width (Screen.width));
		
				GUILayout.Label ("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));	
				GUILayout.BeginHorizontal ();
					 heightBorder = tbgStyle.CalcHeight(new GUIContent(tbg5), Screen.width) + bbgStyle.CalcHeight (new GUIContent(bbg3), Screen.width);
						GUILayout.Label (GUIContent.none, rbgLeftStyle, GUILayout.Width (Screen.width/26), GUILayout.Height (heightBorder));

				GUILayout.BeginVertical ();
						GUILayout.Label (tbg5, tbgStyle, GUILayout.Width(25*Screen.width/26));
						GUILayout.Label (bbg3, bbgStyle);
				GUILayout.EndVertical ();
			GUILayout.EndHorizontal ();

			GUILayout.EndVertical();
			GUILayout.Space (Screen.height/4);
		
		
		// end of the scroll list
		GUI.EndScrollView();
	}
}

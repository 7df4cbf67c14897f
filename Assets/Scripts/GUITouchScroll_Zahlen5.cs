/*
 * Shows a long, fixed page of German study text and pictures in an immediate-mode GUI window,
 * scrolled vertically with one finger and a short eased glide after release. Start runs first and
 * scales the styles to the screen. It also sets windowRect and totalHeight, and the scroll view
 * depends on both every frame. Update and DoWindow both write scrollPosition: Update adds the
 * touch drag and inertia, and DoWindow stores what BeginScrollView returns. This lets touch input
 * and the scroll view's own handling add up across frames. OnGUI only opens the window and hands
 * drawing to DoWindow.
 */
using UnityEngine;

/// <summary>
/// Unity calls Start once, then Update and OnGUI each frame. The public styles, sizes and imgList
/// come from the Inspector, and Start overwrites some of their font sizes, paddings and margins.
/// imgList needs at least eight entries, because index 7 is read while drawing and indices 2, 3 and
/// 6 are read in Start.
/// </summary>
public class GUITouchScroll_Zahlen5 : MonoBehaviour {
	
	/// <summary>
	/// Update divides the time since release by this value and uses the result as the Lerp factor.
	/// With 0.5, a release at 1875 px/s still moves at 937.5 px/s after 0.25 s and stops after 0.5
	/// s.
	/// </summary>
	const float inertiaDuration = 0.5f; // Time for the scroll velocity to ease out (longer = slower)
	
	/// <summary>
	/// OnGUI assigns this skin each frame before the window is drawn, so it applies to every
	/// control in DoWindow.
	/// </summary>
	public GUISkin optionsSkin;
	public GUIStyle rowSelectedStyle;	// GUI style for a selected row (Button)

	/// <summary>
	/// Fling speed in pixels per second, set when a touch ends. Zero means no inertia is running,
	/// and the else branch of Update then leaves the scroll position alone.
	/// </summary>
	float scrollVelocity = 0f;
	/// <summary>
	/// Time.time at the moment the finger was lifted; this is the start point for the inertia
	/// easing factor.
	/// </summary>
	float timeTouchPhaseEnded;
	/// <summary>
	/// Update adds touch movement to y, and DoWindow replaces the whole value with what
	/// BeginScrollView returns each frame.
	/// </summary>
	public Vector2 scrollPosition;		// The scroll position of the list of rows

	public int numRows;
	public Vector2 rowSize;
	/// <summary>
	/// Only the x part is used: it widens windowRect beyond the screen width.
	/// </summary>
	public Vector2 windowMargin;
	/// <summary>
	/// Applied twice per axis in DoWindow, once on each side. With listMargin.x of 10 and a window
	/// 800 wide, the scroll view is 780 wide and starts at x = 10.
	/// </summary>
	public Vector2 listMargin; // listMargin specifies distance between window border and list of rows
	/// <summary>
	/// Built once in Start from the screen size at that moment and reused by OnGUI every frame.
	/// </summary>
	Rect windowRect;

	/// <summary>
	/// Only headerSize.y is read, in Start, where it is counted fifteen times in the total height
	/// estimate.
	/// </summary>
	public Vector2 headerSize;
	public GUIStyle headerStyle;		// GUI style for a title

	/// <summary>
	/// Rebuilt on each DoWindow call with the screen width and totalHeight, so totalHeight alone
	/// sets how far the list can scroll.
	/// </summary>
	Rect rList;							// The Rectangle in which the list will be displayed (relative to upper left window corner)

	/// <summary>
	/// Each text field's prefix names the style it is drawn with: wbg fields use wbgStyle, tbg
	/// fields use tbgStyle and bbg fields use bbgStyle.
	/// </summary>
	public GUIStyle wbgStyle;
	public GUIStyle tbgStyle;
	public GUIStyle bbgStyle;
	/// <summary>
	/// Drawn as a narrow empty label, one twenty-sixth of the screen width, to the left of each
	/// tips block. Its height is computed from the texts beside it.
	/// </summary>
	public GUIStyle rbgLeftStyle;
	public GUIStyle rbgStyle;
	/// <summary>
	/// No image has its own style: DoWindow swaps this style's normal background to the next
	/// texture before drawing each picture. The last texture assigned stays set between frames.
	/// </summary>
	public GUIStyle imgStyle;



	/// <summary>
	/// Start concatenates these texts by prefix to estimate the page height, and DoWindow draws
	/// them individually. Editing a text therefore changes both the estimate and the drawn layout.
	/// </summary>
	string wbg1 = "Nat\x00FCrliche Zahlen brauchst du zum Z\x00E4hlen und Nummerieren:\n\n11 Fu\x00DFballspieler, 100 Euro, der 7. Zwerg, der 24. Matchball. Es gibt unendlich viele nat\x00FCrliche Zahlen, die kleinste ist 0,die zweitkleinste 1 usw. Kommazahlen wie 2,45 oder Br\x00FCche wie 1/3 sind dagegen keine nat\x00FCrlichen Zahlen.\n";
	
	string tbg1 = "Zahlen schreiben wir normalerweise im Zehnersystem (\x201EDezimalsystem\x201C).Mithilfe der 10 Ziffern 0, 1, 2, 3, 4, 5, 6, 7, 8 und 9 und der Stufenzahlen 1,10, 100, 1 000, \x2026 kannst du jede nat\x00FCrliche Zahl darstellen. Welchen Wert eine Ziffer darstellt, h\x00E4ngt dabei von der Stelle ab, an der sie steht.";
	
	string bbg1 = "Beispiele:\n\u0003\n578 = 5 • 100 + 7 • 10 + 8 • 1\u0003\n\n5780 = 5 • 1000 + 7 • 100 + 8 • 10 + 0 • 1";



	string tbg2 = "Sehr gro\x00DFe nat\x00FCrliche Zahlen kannst du \x00FCbersichtlicher schreiben, wenn du sie von hinten in Dreierp\x00E4ckchen abteilst: 2 348 709 400 l\x00E4sst sich besser lesen als 2348709400.Telefonnummern teilt man von hinten in Zweier-, Kontonummern in Dreierp\x00E4ckchen ab:";
	
	string bbg2 = "Beispiele:\x0003\nTel.: 0 22 79 \x2013 1 72 31\x0003\nKto.-Nr.: 356 274 241";

	string wbg2 = "NEWS aus der Karlsschule\n\nEine Umfrage unter unseren 842 Sch\x00FClern ergab, dass 478 von ihnen mit dem Bus zur Schule kommen, 242 mit dem Fahrrad und der Rest zu Fu\x00DF oder mit dem Auto.";
	
	string tbg3 = "Oft werden Gr\x00F6\x00DFen oder Anzahlen in Diagrammen veranschaulicht. H\x00E4ufig findest du Stabdiagramme (links), S\x00E4ulendiagramme (rechts oben) und Figurendiagramme (rechts unten).";



	string tbg4 = "Auch wenn keine Regierung sie erlassen hat: F\x00FCr das Rechnen gibt es Gesetze. Die wichtigsten sind:\n\n1. Du darfst in einer Summe die Summanden,\n\t in einem Produkt die Faktoren vertauschen\n\t (Kommutativ- oder Vertauschungsgesetz):\n\t \x00033 + 5 = 5 + 3 = 8\x0003\n\t 3 • 5 = 5 • 3 = 15\n\n2. Bei mehreren Summanden und bei mehreren\n\t Faktoren darfst du dir den Rechenweg aussuchen\n\t (Assoziativ- oder erbindungsgesetz):\x0003\n\t (3 + 5) + 15 = 3 + (5 + 15) = 23\x0003\n\t (3 • 5) • 15 = 3 • (5 • 15) = 225\n\n3. Klammern kannst du so aufl\x00F6sen (Distributiv- oder\n\t Verteilungsgesetz):\x0003\n\t 8 • (10 + 5) = 8 • 10 + 8 • 5 = 120\n\t \x0003(80 + 16) : 8 = 80 : 8 + 16 : 8 = 12";
	
	string tbg5 = "F\x00FCr die Subtraktion und die Division gelten das Vertauschungs- und das Verbindungsgesetz nicht. Falls nur Strichrechnung oder nur Punktrechnung auftritt, darfst du aber Zahlen umstellen, wenn du ihre Rechenzeichen mitnimmst:";
	
	string tbg6 = "Du brauchst keine genauen Angaben?\n\nDann runde die Zahlen zweckm\x00E4\x00DFig. Dabei gilt: Die Ziffern 0, 1, 2, 3 und 4 werden\n\nabgerundet, die Ziffern 5, 6, 7, 8 und 9 werden aufgerundet: 478 \x2248 480,\n\n242 \x2248 240, 122 \x2248 120";

	string tbg7 = "\x000385 + 43 \x2013 15 = 85 \x2013 15 + 43 = 70 + 43 = 113\n\x0003140 • 8 : 14 = 140 : 14 • 8 = 10 • 8 = 80";
	
	string wbg3 = "Mathematiker und andere kluge K\x00F6pfe haben fr\x00FCher oft Lateinisch geschrieben. Deshalb gibt es in der Mathematik viele lateinische Fachausdr\x00FCcke.\n\nZahlen kannst du zusammenz\x00E4hlen (addieren, Addition), abziehen (subtrahieren, Subtraktion), malnehmen (multiplizieren, Multiplikation) oder teilen (dividieren, Division).";

	string wbg4 = "Rechenarten gleicher Stufe sind:\n\n1. Stufe: Addieren und Subtrahieren (Strichrechnung)\n\n2. Stufe: Multiplizieren und Dividieren (Punktrechnung)";
	
	string tbg8 = "1. Kommen in einem Rechenausdruck nur Rechenarten gleicher Stufe und keine Klammern vor, so rechne von links nach rechts.\n\n2. Kommen Rechenarten verschiedener Stufen und keine Klammern vor, dann multipliziere und dividiere zuerst: Punktrechnung geht vor Strichrechnung!\n\n3. Kommen Klammern vor, dann berechne zuerst das Innere der Klammer: Klammer vor Punkt vor Strich!";
	
	string tbg9 = "Viele Wege fuhren zum Ziel, z. B.:\n\n1. 150 \x2022 209 = 10 \x2022 15 \x2022 (200 + 9)\n\n= 10\x2022 (15 \x2022 200 + 15 \x2022 9)\n\n= 10\x2022 (3 000 + 135)\n\n= 10\x2022 3 135 = 31350\n\n2. 150 \x2022 209 = 300 : 2 \x2022 209\n\n= 300 \x2022 209 : 2 = 100 \x2022 3 \x2022 209 : 2\n\n= 100 \x2022 627 : 2 = 62 700 : 2 = 31350";
	
	string tbg10 = "Oft kannst du geschickter rechnen, wenn du die Rechengesetze mit den Vorfahrtsregeln kombinierst:\n\n9 \x2022 5 + 4 \x2022 18 + 55\n\n= 45 + 72 + 55\n\n= 45 + 55 + 72 = 172\n\n125 : 5 \x2013 60 : 5 \x2013 15 : 5\n\n= (125 \x2013 60 \x2013 15) : 5\n\n= 50 : 5 = 10\n\n72 + 4 \x2022 7 + 4 \x2022 23\n\n= 72 + 4 \x2022 (7 + 23)\n\n= 72 + 4 \x2022 30";
	
	string wbg5 = "Mit Zehner-, Hunderter-, Tausenderzahlen, \x2026 kannst du im Kopf rechnen, wenn du in Gedanken Nullen streichst:\n\nBeim Addieren, Subtrahieren und Dividieren streiche am Ende jeweils gleich viele Nullen und rechne. Beim Dividieren bist du jetzt fertig. Fuge bem Addieren und Subtrahieren danach so viele Nullen wieder hinzu, wie du bei einer Zahl gestrichen hast:\n\n240 000 + 32 000 = 272 000, denn 240 + 32 = 272\n\n300 000 \x2013 100 = 299 900, denn 3 000 \x2013 1 = 2 999\n\n200 000 : 5 000 = 40, denn 200 : 5 = 40\n\nBeim Multiplizieren streiche alle Nullen. Fuge am Ende so viele Nullen hinzu, wie du insgesamt gestrichen hast:\n\n24 000 • 300 = 7 200 000, denn 24 • 3 = 72\n\n8 000 • 5 000 = 40 000 000, denn 8 • 5 = 40";
	
	string tbg11 = "Viele Aufgaben kannst du einfacher im Kopf rechnen, wenn du Zahlen geschickt zerlegst:\n\n1 427 + 1 988 = 1 427 + 2 000 \x2013 12\n\n5 024 \x2013 3 975 = 5 024 \x2013 4 000 + 25\n\n198 • 5 = (200 \x2013 2) • 5 = 200 • 5 \x2013 2 • 5\n\n3 980 : 4 = (4 000 \x2013 20) : 4 = 4 000 : 4 \x2013 20 : 4\n\nUnd hier sind alle Ergebnisse: 990, 995, 1 049, 3 415.\n\nWelches gehort zu welcher Aufgabe?";
	
	string tbg12 = "Lerne die Quadratzahlen bis 1 000 auswendig! Warum? Bei vielen Matheaufgaben kommst du dann schneller zum Ziel.\n\nMerkhilfen:\n\n1. Als Endziffern kommen nur 0, 1, 4, 5, 6 und 9 vor.\n\nSie wiederholen sich in der Reihenfolge 1, 4, 9, 6, 5, 6, 9, 4, 1, 0.\n\n2. Die Abstande von einer Quadratzahl zur nachsten ergeben \x2013\n\nangefangen mit 3 \x2013 die Folge der ungeraden Zahlen:\n\n1 + 3 = 4; 4 + 5 = 9; 9 + 7 = 16; 16 + 9 = 25; 25 + 11 = 36 ;\n\n36 + 13 = 49; 49 + 15 = 64; 64 + 17 = 81; 81 + 19 = 100; \x2026";
	
	string wbg6 = "Wie viele Heuschrecken werden geliefert? Wie viele werden gebraucht? Wie viele bleiben ubrig? Fur wie viele Frosche reicht die Lieferung, wenn jeder nur acht Heuschrecken kriegt?";
	
	string tbg13 = "1. Es werden 2 048 + 1 024 + 512 Heuschrecken geliefert.\n\n2. Gebraucht werden fur 258 Frosche 258 \x2022 12 Heuschrecken.\n\n3. Die Differenz bleibt ubrig.\n\n4. Die gelieferten Heuschrecken wurden fur 3 584 : 8 Frosche reichen, wenn\n\njeder nur 8 statt 12 der leckeren Tierchen bekame.";
	
	string tbg14 = "4 Tipps f\x00FCr schriftliches Rechnen:\n\n\x2022 Schreibe jede Ziffer in ein eigenes Kastchen.\n\n\x2022 Beim Addieren und Subtrahieren schreibe die Zahlen untereinander, Einer\n\nunter Einer, Zehner unter Zehner usw.\n\n\x2022 Beim Multiplizieren und Dividieren benutze fur den Malpunkt und fur das\n\nGeteiltzeichen ein eigenes Kastchen.\n\n\x2022 Beim Multiplizieren schreibe normalerweise die kleinere Zahl nach hinten.";
	
	string wbg7 = "Zerlegst du ein Ganzes in gleich gro\x00DFe Teile und nimmst eins oder mehrere davon, so erhaltst du einen Bruchteil des Ganzen. Ein Bruch gibt an, welcher Bruchteil des Ganzen zu bilden ist.";

	string bbg3 = "Beispiele:\x00033/8 von 24 Rosen = (24 Rosen : 8 )• 3\x00033/8 von 1 kg = 3/8 von 1000 g : 8) • 3 = 125 g • 3 = 375 g\n\nStatt \x201E3/8 von 1 kg\x201C kannst du auch schreiben \x201E3/8 kg)";
	
	string tbg15 = "Kommazahlen wie 3,25 oder 0,148 nennt man Dezimalzahlen. Die Stellen nach dem Komma geben von links Zehntel, Hundertstel, Tausendstel, \x2026 an. Dezimalzahlen kannst du auch als Bruche schreiben:\n\n3,25 = 3 25/100 0,148 = 148/1000.\n\nDas Komma bei Ma\x00DFzahlen von Gr\x00F6\x00DFen trennt oft die Einheiten voneinander:\n\n3,25 Euro = 3 Euro 25 Cent; 0,148 kg = 0 kg 148 g;\n\n1,50 m = 1 m 50 cm.\n\nAber aufgepasst! Du musst die Einheiten gut kennen:\n\n1,25 kg ist 1 kg 250 g und nicht 1 kg 25 g!";
	
	string tbg16 = "Beim Lesen von Dezimalzahlen achte darauf, dass du die Ziffern nach dem Komma einzeln sprichst: 3,25 wird gelesen als \x201Edrei Komma zwei f\x00FCnf\x201C, nicht als \x201Edrei Komma f\x00FCnfundzwanzig\x201C.\n\nBei Gr\x00F6\x00DFen darfst du aber die Ziffern nach dem Komma als Zahl auffassen, wenn du die Einheiten mitsprichst: 3,25 m kannst du lesen als \x201Edrei Meter f\x00FCnfundzwanzig Zentimeter\x201C oder als \x201Edrei Komma zwei f\x00FCnf Meter\x201C";
	
	string wbg8 = "Ganz wichtig beim schriftlichen Addieren und Subtrahieren:\n\nSchreibe Komma unter Komma! Wie viel kostet die Lieferung? Wie viel bekommt man zuruck, wenn man mit drei 200-Euro-Scheinen bezahlt?\n\nDie Heuschrecken kosten (204,80 + 122,88 + 76,80) Euro. Man erhalt (600 \x2013 404,48) Euro zuruck.";
	
	string tbg17 = "Kommazahlen kannst du wie naturliche Zahlen multiplizieren. Setze dann das Komma so, dass das Ergebnis so viele Stellen nach dem Komma hat wie beide Zahlen zusammen:\n\n14,3 \x2022 0,2 = 2,86 denn: 143 \x2022 2 = 286\n\n4,5 \x2022 0,12 = 0,540 denn: 45 \x2022 12 = 540\n\nAchtung: Nullen, die sich durch das Malnehmen ergeben, musst du mitzahlen!\n\nBeim schriftlichen Dividieren setze das Komma im Ergebnis, sobald du die erste Stelle nach dem Komma \x201Erunterholst\x201D.";
	
	string tbg18 = "Dezimalzahlen kannst du ganz einfach mit 10, 100, 1 000, \x2026 malnehmen (teilen), indem du das Komma um 1, 2, 3, \x2026 Stellen nach rechts (links) verschiebst. Stehen nicht genugend Stellen da, musst du Nullen einfugen.\n\n54,15 • 10 = 541,5\n\n54,15 : 10 = 5,415\n\n54,15 • 100 = 5 415\n\n54,15 : 100 = 0,5415\n\n54,15 • 1 000 = 54\n\n150 54,15 : 1 000 = 0,05415";

	/// <summary>
	/// Content height passed to the scroll view. It is computed once in Start and is not
	/// recalculated when text or screen size change.
	/// </summary>
	float totalHeight;
	/// <summary>
	/// DoWindow draws entries 1, 4, 5 and 7. Start adds the pixel heights of every entry and then
	/// subtracts entries 2, 3 and 6.
	/// </summary>
	public Texture2D[] imgList;
	/// <summary>
	/// Vertical delta of the most recent Moved phase of the current touch. Began resets it to zero,
	/// so a tap without movement cannot start a fling.
	/// </summary>
	float myPosY;
	/// <summary>
	/// Delta time of that same Moved phase; Update divides by it to turn the last movement into a
	/// velocity.
	/// </summary>
	float myTime;
	
	void Start () {
	
		// The window starts a tenth of the screen down and fills the remaining nine tenths. The
		// divisions are integer, so on an 800-pixel-tall screen y is 80 and the height is 720. The
		// width adds windowMargin.x to the screen width.
		windowRect = new Rect(0f, Screen.height/10, Screen.width + windowMargin.x, 9*Screen.height/10);
		
		// Font sizes and paddings scale with the screen. Integer division truncates: on a 480-wide
		// screen headers get 480/24 = 20 and body text gets 480/26 = 18.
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
		
		// DoWindow subtracts twice margin.left from each picture's width, so the left and right
		// margins set here decide how wide images are drawn.
		imgStyle.margin = new RectOffset(Screen.width/48, Screen.width/48, Screen.height/80, Screen.height/80);
		
		// Measuring at full screen width matches the width used for the labels that are drawn with
		// Screen.width.
		float scrW = Screen.width;
		float rbgSpace;
		// Screens taller than 480 pixels add four fifths of the height; others subtract the full
		// height. An 800-pixel screen adds 640, and a 480-pixel screen adds -480.
		if (Screen.height > 480)
			rbgSpace = 4*Screen.height/5;
		else
			rbgSpace = -Screen.height;
		// The height is an estimate, not a measurement of each drawn label. All text of one style
		// is measured as a single block, the tips headings are stood in by eleven empty lines, and
		// screen-scaled and fixed offsets are added. On an 800-pixel screen the term
		// 44*Screen.height/75 is 35200/75, which truncates to 469. Adding, removing or restyling a
		// section means adjusting these terms, or the scroll range will stop too early or too
		// late.
		totalHeight = 15*headerSize.y +
			wbgStyle.CalcHeight(new GUIContent(wbg1 + wbg2 + wbg3 + wbg4 + wbg5 + wbg6 + wbg7 + wbg8), scrW) +
			tbgStyle.CalcHeight(new GUIContent(tbg1 + tbg2 + tbg4 + tbg5 + tbg6 + tbg7 + tbg8 + tbg9 + tbg10 + tbg11 + tbg12 + tbg13 + tbg14 + tbg15 + tbg16 + tbg17 + tbg18), scrW) +
			bbgStyle.CalcHeight(new GUIContent(bbg1 + bbg2 + bbg3), scrW) +
			rbgStyle.CalcHeight(new GUIContent("\n\n\n\n\n\n\n\n\n\n\n"), scrW) +
			44*Screen.height/75 + rbgSpace + 550f;

		// Uses each texture's own pixel height, not the screen-relative height the picture is
		// drawn with in DoWindow.
		foreach (Texture2D t in imgList)
			totalHeight += (t.height);
		// These three indices are taken back out of the sum. A null imgList, or one with fewer
		// than eight entries, throws here and leaves totalHeight incomplete.
		totalHeight -= imgList[3].height ;
		totalHeight -= imgList[6].height ; 
		totalHeight -= imgList[2].height ;

	}
	
	void Update(){
		// Browse through touches
		// Apply touch movement to scrollPosition.y, and calculate the scroll velocity during the touch period
		// If no touches are down (the user has lifted all touches), then move the view according to the remaining scroll velocity, easing it out.
		
		if (Input.touchCount == 1) {
			// Only a single touch drives scrolling. With no fingers or two or more, the else
			// branch runs, so a running glide keeps going during a multi-finger touch.
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began) {
				// Touching the screen stops any running glide at once and clears the stored delta.
				scrollVelocity = 0;
				myPosY = 0;
			} else if (touch.phase == TouchPhase.Canceled) {
				
			} else if (touch.phase == TouchPhase.Moved) {
				// Unity's touch y grows upward, so dragging the finger up raises scrollPosition.y
				// and brings lower content into view.
				scrollPosition.y += touch.deltaPosition.y;
				myPosY = touch.deltaPosition.y;
				myTime = touch.deltaTime;
			} else if (touch.phase == TouchPhase.Ended) {
				// Only the last Moved delta sets the fling speed. For example, 30 px over 0.016 s
				// gives 1875 px/s, which the int cast truncates to a whole number. Below 10 px,
				// the velocity stays at the zero set on Began, so slow releases do not glide.
				if (Mathf.Abs(myPosY) >= 10) scrollVelocity = (int) (myPosY / myTime);
				// The release time is recorded even when no fling starts, because the easing
				// factor is measured from here.
				timeTouchPhaseEnded = Time.time;
			}
		} else {
			if (scrollVelocity != 0) {
				// Slow down over time
				float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
				float frameVelocity = Mathf.Lerp (scrollVelocity, 0, t);
				scrollPosition.y += frameVelocity * Time.deltaTime;
				
				// Check whether inertia over, in which case stop the list from moving
				if (t >= 1) scrollVelocity = 0;
			}
		}
	}

	void OnGUI() {		
		// Draw a window which positions and sizes the list.  It's easiest to create a window here and specify the window size and content size with the Rects
		// rather than use a GUILayout.BeginArea and GUILayout.BeginScrollView and calculate sizes using GUILayout width/height properties
		GUI.skin = optionsSkin;
		// Window id 1 and depth 1 are fixed. GUIStyle.none draws no window frame or title, so only
		// the scroll view inside is visible.
		GUI.depth = 1;
		GUI.Window(1, windowRect, DoWindow, GUIContent.none, GUIStyle.none);
	}
	
	void DoWindow(int windowID) {		
		// The scroll view is the window rect inset by listMargin on every side, placed relative to
		// the window's top-left corner.
		Vector2 rSize = new Vector2(windowRect.width - 2*listMargin.x, windowRect.height - 2*listMargin.y);
		Rect r = new Rect(listMargin.x, listMargin.y, rSize.x, rSize.y);
		rList = new Rect(0, 0, Screen.width, totalHeight);  // Normally the list will have width = r.width, but here we make it big enough for the whole scroll bar
		
		// Storing the returned position keeps scrollbar and wheel changes. On the next frame
		// Update adds touch movement on top of them.
		scrollPosition = GUI.BeginScrollView(r, scrollPosition, rList, false, false);

		// The layout column is as wide as the screen. Its real height does not limit scrolling,
		// because rList uses totalHeight.
		GUILayout.BeginVertical (GUILayout.Width (Screen.width)); 
			GUILayout.Label("Nat\x00FCrliche Zahlen", headerStyle);
			GUILayout.Label(wbg1, wbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("Dezimalsystem", headerStyle);
			GUILayout.Label(tbg1, tbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label(bbg1, bbgStyle, GUILayout.Width (Screen.width));
			// Each tips block repeats one pattern: a half-width rbgStyle heading, then a row
			// holding the narrow side bar and a 25/26-width text column.
			GUILayout.Label("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));
			GUILayout.BeginHorizontal();
				// The side bar's height is the sum of the texts stacked beside it, each measured
				// at full screen width with its own style.
				float tempHeightRbg = tbgStyle.CalcHeight(new GUIContent(tbg2), Screen.width) + bbgStyle.CalcHeight(new GUIContent(bbg2), Screen.width );
				GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width (Screen.width/26), GUILayout.Height (tempHeightRbg));
				GUILayout.BeginVertical();
					GUILayout.Label(tbg2, tbgStyle, GUILayout.Width (25*Screen.width/26));
					GUILayout.Label(bbg2, bbgStyle);
				GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			// A leading newline in the header text leaves an empty line above the section title.
			GUILayout.Label("\nZahlenstrahl", headerStyle);
			GUILayout.Label("Zahlen kannst du auf dem Zahlenstrahl anschaulich darstellen:", tbgStyle, GUILayout.Width (25*Screen.width/26));
			// A picture is the background of an empty label, stretched to the given size. Here the
			// height is 2*Screen.height/15, which is 106 on an 800-pixel-tall screen after integer
			// division.
			imgStyle.normal.background = imgList [1];
			GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width (Screen.width - 2*imgStyle.margin.left), GUILayout.Height (2*Screen.height/15));
			GUILayout.Label("\nDiagramme", headerStyle);
			GUILayout.Label(wbg2, wbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));
			GUILayout.BeginHorizontal();
				tempHeightRbg = tbgStyle.CalcHeight(new GUIContent(tbg6), Screen.width);
				GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width (Screen.width/26), GUILayout.Height (tempHeightRbg));
				GUILayout.BeginVertical();
					GUILayout.Label(tbg6, tbgStyle, GUILayout.Width (25*Screen.width/26));
				GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			GUILayout.Label("\nRechenarten", headerStyle);
			GUILayout.Label(wbg3, wbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("\nRechengesetze", headerStyle);
			GUILayout.Label(tbg4, tbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));
			GUILayout.BeginHorizontal();
				tempHeightRbg = tbgStyle.CalcHeight(new GUIContent(tbg5), Screen.width) + tbgStyle.CalcHeight(new GUIContent(tbg7), Screen.width );
				GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width (Screen.width/26), GUILayout.Height (tempHeightRbg));
				GUILayout.BeginVertical();
					GUILayout.Label(tbg5, tbgStyle, GUILayout.Width (25*Screen.width/26));
					GUILayout.Label(tbg7, tbgStyle, GUILayout.Width (25*Screen.width/26));
				GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			GUILayout.Label("\nRechenarten gleicher Stufe", headerStyle);
			GUILayout.Label(wbg4, wbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("\nVorfahrtsregeln", headerStyle);
			GUILayout.Label(tbg8, tbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("\nSuchspiel", headerStyle);
			GUILayout.Label(tbg9, tbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));
			GUILayout.BeginHorizontal();
				tempHeightRbg = tbgStyle.CalcHeight(new GUIContent(tbg10), Screen.width);
				GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width (Screen.width/26), GUILayout.Height (tempHeightRbg));
				GUILayout.BeginVertical();
					GUILayout.Label(tbg10, tbgStyle, GUILayout.Width (25*Screen.width/26));
				GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			GUILayout.Label("\nKopfrechnen - Rechenarten gleicher Stufe", headerStyle);
			GUILayout.Label(wbg5, wbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("\nZerlegung", headerStyle);
			GUILayout.Label(tbg11, tbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));
			GUILayout.BeginHorizontal();
				tempHeightRbg = tbgStyle.CalcHeight(new GUIContent(tbg12), Screen.width);
				GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width (Screen.width/26), GUILayout.Height (tempHeightRbg));
				GUILayout.BeginVertical();
					GUILayout.Label(tbg12, tbgStyle, GUILayout.Width (25*Screen.width/26));
				GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			GUILayout.Label("\nSchriftliches Rechnen - Von Fr\x00F6schen und Heuschrecke", headerStyle);
			GUILayout.Label(wbg6, wbgStyle, GUILayout.Width (Screen.width));
			// Swapping the texture again just before this label keeps the previous picture from
			// being reused.
			imgStyle.normal.background = imgList [4];
			GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width (Screen.width - 2*imgStyle.margin.left), GUILayout.Height (8*Screen.height/25));
			GUILayout.Label(tbg13, tbgStyle, GUILayout.Width (Screen.width));
			imgStyle.normal.background = imgList [5];
			GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width (Screen.width - 2*imgStyle.margin.left), GUILayout.Height (Screen.height/5));
			GUILayout.Label("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));
			GUILayout.BeginHorizontal();
				tempHeightRbg = tbgStyle.CalcHeight(new GUIContent(tbg14), Screen.width);
				GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width (Screen.width/26), GUILayout.Height (tempHeightRbg));
				GUILayout.BeginVertical();
					GUILayout.Label(tbg14, tbgStyle, GUILayout.Width (25*Screen.width/26));
				GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			GUILayout.Label("\nBr\x00FCche", headerStyle);
			GUILayout.Label(wbg7, wbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label(bbg3, bbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("\nDezimalzahlen", headerStyle);
			GUILayout.Label(tbg15, tbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));
			GUILayout.BeginHorizontal();
				tempHeightRbg = tbgStyle.CalcHeight(new GUIContent(tbg16), Screen.width);
				GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width (Screen.width/26), GUILayout.Height (tempHeightRbg));
				GUILayout.BeginVertical();
					GUILayout.Label(tbg16, tbgStyle, GUILayout.Width (25*Screen.width/26));
				GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			GUILayout.Label("\nAddieren und Subtrahieren", headerStyle);
			GUILayout.Label(wbg8, wbgStyle, GUILayout.Width (Screen.width));
			imgStyle.normal.background = imgList [7];
			// At two fifths of the screen height, this is the tallest picture on the page.
			GUILayout.Label(GUIContent.none, imgStyle, GUILayout.Width (Screen.width - 2*imgStyle.margin.left), GUILayout.Height (2*Screen.height/5));
			GUILayout.Label("\nMultiplizieren und Dividieren", headerStyle);
			GUILayout.Label(tbg17, tbgStyle, GUILayout.Width (Screen.width));
			GUILayout.Label("Tipps und Tricks", rbgStyle, GUILayout.Width (Screen.width/2));
			GUILayout.BeginHorizontal();
				tempHeightRbg = tbgStyle.CalcHeight(new GUIContent(tbg18), Screen.width);
				GUILayout.Label(GUIContent.none, rbgLeftStyle, GUILayout.Width (Screen.width/26), GUILayout.Height (tempHeightRbg));
				GUILayout.BeginVertical();
					GUILayout.Label(tbg18, tbgStyle, GUILayout.Width (25*Screen.width/26));
				GUILayout.EndVertical();
			GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		// This extra quarter-screen gap follows the column, but the scroll range still comes only
		// from totalHeight.
		GUILayout.Space(Screen.height/4);
		
		// Must pair with BeginScrollView above; each Begin call in this method also needs its
		// matching End call before this point.
		GUI.EndScrollView();

	}
}

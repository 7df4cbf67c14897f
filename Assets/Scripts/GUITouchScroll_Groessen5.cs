/*
 * Shows a long scrollable help page about units of length, area, volume, weight and time inside
 * one immediate-mode GUI window, and scrolls it by touch with momentum after release. Start runs
 * before the first OnGUI call and scales every style to the screen, then estimates the content
 * height into totalHeight, which DoWindow uses as the scroll view's inner size. Update reads
 * one-finger drags into scrollPosition and, after lift-off, keeps moving it with a decaying
 * velocity. OnGUI then draws the window, and DoWindow lays the sections out from top to bottom
 * inside a scroll view that reads and writes that same scrollPosition.
 */
using UnityEngine;

public class GUITouchScroll_Groessen5 : MonoBehaviour
{
	/// <summary>
	/// Time in seconds over which the release velocity decays to zero.
	/// </summary>
	private const float inertiaDuration = 0.5f;
	public GUISkin optionsSkin;
	public GUIStyle rowSelectedStyle;
	/// <summary>
	/// Pixels per second taken from the last drag step when the finger lifts; stays fixed while it
	/// decays, since each frame interpolates from it again.
	/// </summary>
	private float scrollVelocity = 0f;
	private float timeTouchPhaseEnded;
	public Vector2 scrollPosition;
	public int numRows;
	public Vector2 rowSize;
	public Vector2 windowMargin;
	public Vector2 listMargin;
	private Rect windowRect;
	public Vector2 headerSize;
	public GUIStyle headerStyle;
	private Rect rList;
	public GUIStyle wbgStyle;
	public GUIStyle tbgStyle;
	public GUIStyle bbgStyle;
	public GUIStyle rbgLeftStyle;
	public GUIStyle rbgStyle;
	public GUIStyle imgStyle;
	private string wbg1 = "Das Grundmaß der Längenmessung ist ein Meter (1 m).\n\nDer Meter wird unterteilt in 10 Dezi-meter (dm), 100 Zentimeter (cm) oder\n\n1 000 Millimeter (mm). Die nächstgrößere Einheit ist der Kilometer (1 km = 1 000 m).";
	private string tbg1 = "1 km entspricht 1 000 m. Sonst ist die Umrechnungszahl von einer Langeneinheit zur nachsten 10.";
	private string tbg7 = "Für Flüssigkeiten und Gase (z. B. Luft!) kannst du auch die Maßeinheiten Liter (l), Deziliter (dl), Zentiliter (cl) und Hektoliter (hl) verwenden. So werden sie umgerechnet: ";
	private string tbg2 = "Wenn jemand sagt: „Das ist schon Lichtjahre her!“, dann hat er keine Ahnung.Denn:\n\nDas Lichtjahr (Abkürzung „ly“ von „lightyear“) ist keine Zeiteinheit, sondern eine Längeneinheit. Es gibt die Strecke an, die das Licht in einem Jahr zurücklegt.Da es in einer Sekunde ca. 300 000 000 m schafft, sind das ungefähr";
	private string tbg6 = "Das Grundmaß der Volumen- oder Raummessung ist ein Kubikmeter (1 m3).\n\nEin Kubikmeter entspricht dem Rauminhalt eines Würfels von einem Meter Seitenlänge.\n\nDie nächstkleineren Unterteilungen folgen denen für Längenmaße (dm3, cm3, mm3). Außerdem ist noch der Kubikkilometer gebräuchlich (km3).\n\n1 km3 entspricht 1 Milliarde m3. Sonst ist die Umrechnungszahl von einer Volumen";
	private string wbg2 = "Das Grundmaß der Flächenmessung ist ein Quadratmeter (1 m2). Ein Quadratmeter entspricht dem Flächeninhalt eines Quadrates von einem Meter Seitenlänge.\n\nDie nächstkleineren Unterteilungen folgen denen für Längenmaße (dm2, cm2, mm2). Die nächstgrößeren Einheiten sind ein Ar (a), ein Hektar (ha) und ein Quadratkilometer (km2).";
	private string tbg3 = "Die Umrechnungszahl für Flächeneinheiten ist 100.";
	private string tbg4 = "Multipliziere die Länge a mit der Breite b: A = a • b Ein 3 cm langes und\n\n2 cm breites Rechteck hat den Flächeninhalt A = 3 cm • 2 cm = 6 cm2.";
	private string tbg5 = "Achte auf gleiche Maßeinheiten. Es kann günstig sein, nicht in eine der\n\ngegebenen Einheiten umzurechnen, sondern in eine dazwischen:\n\nEin 1 km langer, 75 cm breiter Randstreifen an einer schnurgeraden Straße hat\n\neinen Flächeninhalt von A = 1 km • 75 cm = 1 000 m • 0,75 m = 750 m2.";
	private string wbg3 = "Das Grundmaß der Volumen- oder Raummessung ist ein Kubikmeter (1 m3).\n\nEin Kubikmeter entspricht dem Rauminhalt eines Würfels von einem Meter Seitenlänge.\n\nDie nächstkleineren Unterteilungen folgen denen für Längenmaße";
	private string tbg8 = "Du willst kochen und hast gerade keinen Messbecher parat?\n\n1 Teelöffel: ca. 5 ml; 1 Esslöffel: ca. 15 ml; 1 Tasse: ca. 150 ml\n\n1 Wasserglas: ca. 170 bis 220 ml; 1 Cola-Dose: ca. 330 ml\n\n1 Glasflasche Mineralwasser: ca. 700 ml";
	private string wbg4 = "Der Begriff Gewicht ist umgangssprachlich und bezeichnet eine Größe, die in der Physik Masse heißt.\n\nDas Grundmaß der Gewichtsmessung ist ein Kilogramm (1 kg). Es wird weiter unterteilt in Gramm (g) oder Milligramm (mg). Als größere Einheit ist die Tonne (t) gebräuchlich.";
	private string tbg9 = "Noch ein paar Küchentipps?\n\nSo viel wiegt ein gestrichener Esslöffel (Teelöffel)• Butter, Öl: 15 g (5 g)\n• Zucker, Salz: 15 g (5 g)\n• Honig, Marmelade: 20 g (6 g)\n• Mehl: 10 g (3 g).\n• Milch, Sahne: 15 g (5 g)\n";
	private string tbg10 = "… das Gewicht deiner Schultasche nicht mehr als ein Zehntel bis ein Achtel deines Körpergewichts betragen sollte? Wenn du also 32 kg wiegst, sollte sie nicht schwerer als 3,2 kg bis 4 kg sein.";
	private string wbg5 = "Das Grundmaß der Zeitmessung ist eine Sekunde (1 s).\n\nNächstgrößere Einheiten sind die Minute (min), die Stunde (h), der Tag (d) und das Jahr (a). Kleinere Zeitspannen werden in Zehntel-, Hundertstel- oder Tausendstelsekunden gemessen.";
	private string tbg11 = "Bei Zeitspannen werden zusammengesetzte Einheiten getrennt berechnet:\n\n3 h 15 min + 1 h 48 min = 4 h 63 min = 5 h 3 min\n\n3 h 15 min • 5 = 15 h 75 min = 16 h 15 min\n\nBeim Subtrahieren und Dividieren musst du oft vor dem Ausrechnen ganz oder teilweise in kleinere Einheiten umwandeln:\n\n3 h 15 min - 1 h 48 min = 2 h 75 min - 1 h 48 min = 1 h 27 min\n\n3 h 15 min : 5 = 195 min : 5 = 39 min\n\nWas ein Schaltjahr ist?\n\nEin Jahr mit 366 Tagen. Der zusätzliche Tag ist der 29. Februar.\n\nWelche Jahre sind Schaltjahre?\n\nAlle Jahre, deren Jahreszahl durch 4, aber nicht durch 100 teilbar ist. Zusätzlich noch die Jahre, deren Jahreszahl durch 400 teilbar ist.";
	/// <summary>
	/// Estimated pixel height of all drawn content, computed once in Start; if it is smaller than
	/// the laid-out page, the bottom of the page cannot be scrolled into view.
	/// </summary>
	private float totalHeight;
	public Texture2D[] imgList;
	/// <summary>
	/// Vertical delta of the most recent Moved step, reset to zero on Began so that a tap without
	/// movement starts no inertia.
	/// </summary>
	private float myPosY = 0f;
	/// <summary>
	/// Duration of the most recent Moved step, used as the divisor for the release velocity.
	/// </summary>
	private float myTime = 0f;

	private void Start()
	{
		// The window starts one tenth of the screen down and fills the other nine tenths. All of
		// these divisions are integer divisions, so on a 1136-pixel screen the top offset is 113.
		this.windowRect = new Rect(0f, Screen.height / 10, Screen.width + this.windowMargin.x, 9 * Screen.height / 10);
		// Font sizes and paddings scale with the screen, so that the text wraps at a similar place
		// on every device; they must be set before the CalcHeight calls below, which measure with
		// these styles.
		this.headerStyle.fontSize = Screen.width / 24;
		this.headerStyle.padding = new RectOffset(Screen.width / 20, 0, Screen.height / 80, 0);
		this.wbgStyle.fontSize = Screen.width / 26;
		this.wbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24, Screen.height / 40, 0);
		this.tbgStyle.fontSize = Screen.width / 26;
		this.tbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24, Screen.height / 40, 0);
		this.bbgStyle.fontSize = Screen.width / 26;
		this.bbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24, Screen.height / 40, 0);
		this.rbgStyle.fontSize = Screen.width / 26;
		this.rbgStyle.padding = new RectOffset(Screen.width / 24, Screen.width / 24, Screen.height / 80, 0);
		this.imgStyle.margin = new RectOffset(Screen.width / 48, Screen.width / 48, Screen.height / 80, Screen.height / 80);
		float screenWidth = Screen.width;
		// Height estimate: eight header heights, plus each text style measured over its strings
		// joined together at full screen width, plus three blank lines of the tips style, plus
		// fixed fractions of the screen height. On a 1136-pixel screen, 44*1136/75 gives 666 in
		// integer math and 1025*1136/1136 gives 1025.
		this.totalHeight = 8f * this.headerSize.y + this.wbgStyle.CalcHeight(new GUIContent(this.wbg1 + this.wbg2 + this.wbg3 + this.wbg4 + this.wbg5), screenWidth) + this.tbgStyle.CalcHeight(new GUIContent(string.Concat(new string[]
		{
			this.tbg1,
			this.tbg2,
			this.tbg3,
			this.tbg4,
			this.tbg5,
			this.tbg6,
			this.tbg7,
			this.tbg8,
			this.tbg9,
			this.tbg10,
			this.tbg11
		})), screenWidth) + this.rbgStyle.CalcHeight(new GUIContent("\n\n\n"), screenWidth) + 44 * Screen.height / 75 + Screen.height + 1025 * Screen.height / 1136;
		// Each image adds seven eighths of its texture height, with integer division; a 400-pixel
		// texture adds 350.
		foreach (Texture2D img in this.imgList)
		{
			this.totalHeight += 7 * img.height / 8;
		}
		// DoWindow draws imgList entries 0, 1, 2, 4 and 5 but never index 3, so that entry's share
		// is taken off again. The list therefore needs at least four entries here and six for
		// drawing.
		this.totalHeight -= 7 * this.imgList[3].height / 8;
	}

	private void Update()
	{
		// Any touch count other than exactly one, including none, counts as released and lets the
		// inertia run.
		if (Input.touchCount != 1)
		{
			if (this.scrollVelocity != 0f)
			{
				// t goes from 0 at lift-off to 1 after inertiaDuration. Mathf.Lerp clamps t, so
				// beyond 1 the frame velocity is zero.
				float t = (Time.time - this.timeTouchPhaseEnded) / inertiaDuration;
				// Example: a release speed of 1000 px/s, 0.25 s after lift-off, gives t = 0.5 and
				// 500 px/s, which moves the view 8 px in a 0.016 s frame.
				float frameVelocity = Mathf.Lerp(this.scrollVelocity, 0f, t);
				this.scrollPosition.y = this.scrollPosition.y + frameVelocity * Time.deltaTime;
				// Setting the velocity to zero ends the branch above, so later frames skip the
				// interpolation entirely.
				if (t >= 1f)
				{
					this.scrollVelocity = 0f;
				}
			}
		}
		else
		{
			if (Input.touchCount == 1)
			{
				Touch touch = Input.touches[0];
				if (touch.phase == TouchPhase.Began)
				{
					// A new touch stops any running inertia at once.
					this.scrollVelocity = 0f;
					this.myPosY = 0f;
				}
				else
				{
					if (touch.phase == TouchPhase.Canceled)
					{
						// A cancelled touch neither scrolls nor records a release time, and it
						// leaves the current velocity as it is.
						return;
					}
					if (touch.phase == TouchPhase.Moved)
					{
						// Touch y grows upward, and a larger scroll y shows content further down,
						// so the page follows the finger.
						this.scrollPosition.y = this.scrollPosition.y + touch.deltaPosition.y;
						// Only the last step is kept, so the release speed reflects the final
						// movement rather than the whole drag.
						this.myPosY = touch.deltaPosition.y;
						this.myTime = touch.deltaTime;
					}
					else
					{
						if (touch.phase == TouchPhase.Ended)
						{
							// Steps under 10 pixels give no momentum, so a slow final movement
							// stops the page where it is.
							if (Mathf.Abs(this.myPosY) >= 10f)
							{
								// Velocity is the last step's distance over its duration,
								// truncated to whole pixels per second: 20 px over 0.016 s gives
								// 1250.
								this.scrollVelocity = (int)(this.myPosY / this.myTime);
							}
							// Recorded on every release, even without new momentum, because the
							// inertia branch measures elapsed time from here.
							this.timeTouchPhaseEnded = Time.time;
						}
					}
				}
			}
		}
	}

	private void OnGUI()
	{
		GUI.skin = this.optionsSkin;
		// Depth 1 places this window behind GUI drawn with lower depth values.
		GUI.depth = 1;
		// Window id 1 with no title and no style, so only the content drawn by DoWindow is
		// visible.
		GUI.Window(1, this.windowRect, new GUI.WindowFunction(this.DoWindow), GUIContent.none, GUIStyle.none);
	}

	private void DoWindow(int windowID)
	{
		// The visible list area is the window inset by listMargin on every side.
		Vector2 listSize = new Vector2(this.windowRect.width - 2f * this.listMargin.x, this.windowRect.height - 2f * this.listMargin.y);
		Rect position = new Rect(this.listMargin.x, this.listMargin.y, listSize.x, listSize.y);
		// Inner content is one screen wide and totalHeight tall; the scroll view only allows
		// scrolling across this rectangle, whatever the layout actually takes up.
		this.rList = new Rect(0f, 0f, Screen.width, this.totalHeight);
		// The returned position is written back into the same field that Update changes, so touch
		// scrolling and the GUI view share one value.
		this.scrollPosition = GUI.BeginScrollView(position, this.scrollPosition, this.rList, false, false);
		GUILayout.BeginVertical(new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width)
		});
		GUILayout.Label("Längen - Einheiten", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.wbg1, this.wbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width)
		});
		GUILayout.Label("Längen - Umrechnungen", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.tbg1, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width)
		});
		// One imgStyle is shared by every picture, so its background texture must be set just
		// before each picture label. The label itself has no content and shows only that
		// background.
		this.imgStyle.normal.background = this.imgList[0];
		// The width subtracts the left margin twice, leaving equal margins on both sides; the
		// height is a fixed share of the screen, independent of the texture's own size.
		GUILayout.Label(GUIContent.none, this.imgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width - 2 * this.imgStyle.margin.left),
			GUILayout.Height(12 * Screen.height / 25)
		});
		GUILayout.Label("Tipps und Tricks", this.rbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 2)
		});
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// The tips block is a row of a narrow bar one twenty-sixth of the screen wide, sized to
		// the tip text's height measured at full screen width, next to the text at the remaining
		// twenty-five twenty-sixths.
		float heightBorder = this.tbgStyle.CalcHeight(new GUIContent(this.tbg2), Screen.width);
		GUILayout.Label(GUIContent.none, this.rbgLeftStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 26),
			GUILayout.Height(heightBorder)
		});
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.Label(this.tbg2, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.Label("\nFlächen - Einheiten", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.wbg2, this.wbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width)
		});
		GUILayout.Label("\nFlächen - Umrechnungen", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.tbg3, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width)
		});
		this.imgStyle.normal.background = this.imgList[1];
		GUILayout.Label(GUIContent.none, this.imgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width - 2 * this.imgStyle.margin.left),
			GUILayout.Height(Screen.height / 2)
		});
		GUILayout.Label("\nRechtecks berechnest?", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.tbg4, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width)
		});
		GUILayout.Label("Tipps und Tricks", this.rbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 2)
		});
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// Same bar-and-text row as the first tips block, measured for this block's text.
		heightBorder = this.tbgStyle.CalcHeight(new GUIContent(this.tbg5), Screen.width);
		GUILayout.Label(GUIContent.none, this.rbgLeftStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 26),
			GUILayout.Height(heightBorder)
		});
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.Label(this.tbg5, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.Label("\nVolumen - Einheiten", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.wbg3, this.wbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width)
		});
		GUILayout.Label("\nVolumen - Umrechnungen", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.tbg6, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		// Volume image, then the text on liters and the equivalences between liters and cubic
		// decimeters.
		this.imgStyle.normal.background = this.imgList[2];
		GUILayout.Label(GUIContent.none, this.imgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width - 2 * this.imgStyle.margin.left),
			GUILayout.Height(8 * Screen.height / 25)
		});
		GUILayout.Label(this.tbg7, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		GUILayout.Label("1 l = 1 dm3 1 ml = 1 cm3", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label("Tipps und Tricks", this.rbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 2)
		});
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		heightBorder = this.tbgStyle.CalcHeight(new GUIContent(this.tbg8), Screen.width);
		GUILayout.Label(GUIContent.none, this.rbgLeftStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 26),
			GUILayout.Height(heightBorder)
		});
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.Label(this.tbg8, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.Label("Gewicht - Einheiten", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.wbg4, this.wbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width)
		});
		GUILayout.Label("Gewicht - Umrechnungen", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label("Die Umrechnungszahl für Gewichte ist 1 000.", this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		// The weight section shows imgList[4] because index 3 is left out of the page.
		this.imgStyle.normal.background = this.imgList[4];
		GUILayout.Label(GUIContent.none, this.imgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width - 2 * this.imgStyle.margin.left),
			GUILayout.Height(8 * Screen.height / 25)
		});
		GUILayout.Label("Tipps und Tricks", this.rbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 2)
		});
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		heightBorder = this.tbgStyle.CalcHeight(new GUIContent(this.tbg9), Screen.width);
		GUILayout.Label(GUIContent.none, this.rbgLeftStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 26),
			GUILayout.Height(heightBorder)
		});
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.Label(this.tbg9, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.Label("Wusstest du schon, dass...", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.tbg10, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		GUILayout.Label("Zeit - Einheiten", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label(this.wbg5, this.wbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width)
		});
		GUILayout.Label("Zeit - Umrechnungen", this.headerStyle, new GUILayoutOption[0]);
		GUILayout.Label("Für die Umrechnung von Zeitspannen gilt:", this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		this.imgStyle.normal.background = this.imgList[5];
		GUILayout.Label(GUIContent.none, this.imgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width - 2 * this.imgStyle.margin.left),
			GUILayout.Height(2 * Screen.height / 5)
		});
		GUILayout.Label("Tipps und Tricks", this.rbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 2)
		});
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// The last tips block holds the longest text, so its side bar is the tallest.
		heightBorder = this.tbgStyle.CalcHeight(new GUIContent(this.tbg11), Screen.width);
		GUILayout.Label(GUIContent.none, this.rbgLeftStyle, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width / 26),
			GUILayout.Height(heightBorder)
		});
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.Label(this.tbg11, this.tbgStyle, new GUILayoutOption[]
		{
			GUILayout.Width(25 * Screen.width / 26)
		});
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		// This closes the outer vertical group opened at the top; the Begin and End calls must
		// stay paired or the layout fails.
		GUILayout.EndVertical();
		// Extra blank space after the content so that the last block can be scrolled up past the
		// bottom edge.
		GUILayout.Space(Screen.height / 4);
		GUI.EndScrollView();
	}
}

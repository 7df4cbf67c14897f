/*
 * Runs a car showroom menu with Unity's immediate-mode GUI: a top bar of exterior feature buttons,
 * a bottom bar of interior and utility buttons, and a central panel that shows whichever feature,
 * help or specs page is selected. A set of bool flags holds the selection. Most bar buttons set
 * their own flag and clear the others, and mainScreenRectFunc reads the flags on each GUI pass to
 * decide what to draw. OnGUI redraws the three windows and the colour swatches on every pass while
 * mainGUI is true. The snapshot button starts ScreenshotEncode, which turns mainGUI off, captures
 * the frame as a texture and PNG bytes, then turns snapshotGUI on so OnGUI shows the snapshot
 * buttons instead.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

public class MainScreenGUI_copy : MonoBehaviour {
	/// <summary>
	/// Styles and textures are assigned in the Inspector. Most buttons below pass string.Empty as
	/// content, so their style's background image is all the user sees.
	/// </summary>
	public GUIStyle mainScreenRectStyle;
	public GUIStyle btnNextStyle;
	public GUIStyle btnPrevStyle;
	public GUIStyle helpLabelStyle;
	
	public GUIStyle TopRectStyle;
	public GUIStyle btnExteriorStyle;
	public GUIStyle btnColorStyle;
	public GUIStyle btnSafetyFrameStyle;
	public GUIStyle btnAlloyStyle;
	public GUIStyle btnSunRoofStyle;
	public GUIStyle btnHeadLightStyle;
	public GUIStyle btnEngineStyle;
	public GUIStyle lblLogoStyle;
	public GUIStyle btnTouchPanel1Style;

	public GUIStyle lblAlloy;
	public GUIStyle lblSunRoofTop;
	public GUIStyle lblHeadlight;
	public GUIStyle lblEngine;
	public GUIStyle lblDuoDoneInterior;
	public GUIStyle lblFollowMe;
	public GUIStyle lblDefault;
	public GUIStyle lblTouchPanelStyle;
	public GUIStyle lblSafetyFrame;
	
	public GUIStyle BottomRectStyle;
	public GUIStyle btnInteriorStyle;
	public GUIStyle btnClimateControlStyle;
	public GUIStyle btnDuoDoneInteriorStyle;
	public GUIStyle btnTouchPanelStyle;
	public GUIStyle btnExitStyle;
	public GUIStyle btnSpecsStyle;
	public GUIStyle btnHelpStyle;
	public GUIStyle btnLeatherSeatsStyle;
	public GUIStyle btnInterior360Style;
	public GUIStyle btnSnapshotStyle;
	public GUIStyle btnFacebookStyle;
	public GUIStyle btnGalleryStyle;

	public GUIStyle lblClimate;
	public GUIStyle lblLeatherSeats;
	
	public GUIStyle helpBackStyle;
	public GUIStyle specsRightStyle;

	public GUIStyle colorPickerRectStyle;
	
	public GUIStyle btnCloseStyle;
	public GUIStyle btnUpStyle;
	public GUIStyle btnDownStyle;
	public GUIStyle btnClose2Style;
	public Texture btnNext;
	public Texture btnPrev;
	public Texture btnUp;
	public Texture btnDown;

	public GUIStyle btnColor1Style;
	public GUIStyle btnColor2Style;
	public GUIStyle btnColor3Style;
	public GUIStyle btnColor4Style;
	public GUIStyle btnColor5Style;
	public GUIStyle btnColor6Style;
	
	public Texture currentHelpPic;
	public Texture btnSunroofTexture;
	public Texture alloyTexture;
	
	/// <summary>
	/// Help pages are stepped through by index j. Start reads element 0, so the array needs at
	/// least one entry, and each entry must be a Texture2D because mainScreenRectFunc casts it to
	/// one.
	/// </summary>
	public Texture[] helpPics;
	public Texture currentSpecPic;
	/// <summary>
	/// Spec pages are stepped through by index i, with the same rules as helpPics: at least one
	/// entry, and every entry castable to Texture2D.
	/// </summary>
	public Texture[] specsPics;
	public GUIStyle specsLabelStyle;
	
	private Rect TopRect;
	private Rect BottomRect;
	
	/// <summary>
	/// The six swatch buttons in OnGUI replace this material's main texture, so every renderer that
	/// uses this material changes colour together.
	/// </summary>
	public Material bodyColor;
	public Texture color1, color2, color3, color4, color5, color6;
	private Rect ColorPickerRect;
	
	private Rect mainScreenRect;
	
	private bool boolColor = false;
	private bool boolAlloy = false;
	private bool boolSunRoofTop = false;
	private bool boolEngine = false;
	private bool boolDuoDoneInterior = false;
	private bool boolFollowMe = false;
	private bool boolClimate = false;
	private bool boolLeatherSeats = false;
	/// <summary>
	/// Static, so one value is shared by every instance and keeps its value across scene loads
	/// while the app runs.
	/// </summary>
	public static bool boolSafetyFrame = false;
	private bool boolHelp = false;
	private bool boolSpecs = false;
	private bool boolTouchPanel = false;
	
	/// <summary>
	/// j is the current help page and i the current spec page. Both start at 0 and are only reset
	/// by the panels' close buttons.
	/// </summary>
	private int j;
	private int i;
	
	public GameObject car;
	public GameObject frame;
	public GUITexture capturedShot;
	
	private GameObject car_copy;
	private GameObject frame_copy;
	
	/// <summary>
	/// Written to PlayerPrefs under "loadedFrom" just before the interior scene is loaded.
	/// </summary>
	public string loadedFrom = "AR";
	
	/// <summary>
	/// When true, OnGUI draws the bars, the swatches and the central panel. When false, it draws
	/// only the snapshot buttons, and only if snapshotGUI is set.
	/// </summary>
	private bool mainGUI = true;
	
	/// <summary>
	/// Builds the file name from the current time down to the second, so two saves within the same
	/// second produce the same name, and the second overwrites the first.
	/// </summary>
	public static string ScreenShotName() {
		return string.Format("screen_{0}.png", System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
	}
	
	/// <summary>
	/// Set once a capture has finished, which enables the snapshot buttons in OnGUI.
	/// </summary>
	private bool snapshotGUI;
	
	private string pathDir;

	/// <summary>
	/// PNG encoding of the last capture, kept so the save-to-gallery button can write it later.
	/// </summary>
	private byte[] PNGbytes;
	
	/// <summary>
	/// Clears mainGUI before yielding, so the GUI passes that follow draw no bars. It then waits
	/// for the end of the frame, when the finished frame can be read back into a texture.
	/// </summary>
	IEnumerator ScreenshotEncode(){
		mainGUI = false;
		
		// wait for graphics to render
		yield return new WaitForEndOfFrame();
		
		// create a texture to pass to encoding
		Texture2D t = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		
		// put buffer into texture
		t.ReadPixels(new Rect(0f, 0f, Screen.width, Screen.height), 0, 0);
		
		// apply
		t.Apply();  
		
		// Set the snapshot texture to the GUI
		capturedShot.guiTexture.texture = t;
		// Start set the GUITexture's position and scale to zero, so this pixel inset alone places
		// the captured image over the full screen.
		capturedShot.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		
		//encode the screenshot
		PNGbytes = t.EncodeToPNG();
		
		// play the camera shot sound
		audio.Play();
		
		// Turning on the snapshot buttons comes last, so they only appear once PNGbytes has been
		// filled.
		snapshotGUI = true;
	}
	
	/// <summary>
	/// Logs the error string when one is passed. A null error means success and produces no output.
	/// </summary>
	void completionHandler(string error, object result)
	{
		if (error != null)
		{
			Debug.LogError(error);
		}
	}
	
	void Start () 
	{
		// With a 1920x1080 screen, the top bar is 1920x108, the bottom bar starts at y=972, and
		// the central panel spans y=108 with height 1080-216=864. The divisions are integer
		// divisions on Screen sizes.
		TopRect = new Rect(0, 0, Screen.width, Screen.height/10);
		BottomRect = new Rect(0, Screen.height - Screen.height/10, Screen.width, Screen.height/10);
		ColorPickerRect = new Rect(0, Screen.height/10, Screen.width/3, Screen.height/12);
		mainScreenRect = new Rect(0, Screen.height/10, Screen.width, Screen.height - Screen.height/5);
		
		// Throws if either array is empty, because index 0 is read without a length check.
		currentHelpPic = helpPics[0];
		currentSpecPic = specsPics[0];
		
		// The body starts with the second swatch's texture.
		bodyColor.mainTexture = color2;
		
		// The frame stays hidden until the safety-frame view turns it on in the non-AR scene.
		frame.SetActiveRecursively(false);
		
		// The directory is resolved relative to the persistent data path and created here, so the
		// later File.WriteAllBytes call can assume it exists.
		pathDir = Application.persistentDataPath + "/../../../../DCIM/AllaTor";
		if (!Directory.Exists(pathDir)) {
			Directory.CreateDirectory(pathDir);
		}
		
		capturedShot.transform.position = Vector3.zero;
		capturedShot.transform.localScale = Vector3.zero;
	}
	
	/// <summary>
	/// Coordinates are relative to the window. On a bar of width W, the labels and buttons run as:
	/// exterior label 0..W/6, colour W/6, safety frame W/4, alloy W/3, sunroof 5W/12, headlight
	/// W/2, engine 7W/12. The logo sits at 5W/6.
	/// </summary>
	void TopRectFunc(int id)
	{
		GUI.Label(new Rect(0, 0, TopRect.width/6, TopRect.height), string.Empty, btnExteriorStyle);
		if(GUI.Button(new Rect(TopRect.width/6, 0, TopRect.width/12, TopRect.height), string.Empty, btnColorStyle)) 
		{
			// The colour button toggles the swatch row, but is ignored while the safety frame view
			// is on.
			if(!boolSafetyFrame) {
				boolColor = !boolColor;
			}
		}
		// Only acts when the safety frame view is off. It clears every other panel, including help
		// and specs, then switches the view on.
		if(GUI.Button(new Rect(TopRect.width/6 + TopRect.width/12, 0, TopRect.width/12, TopRect.height), string.Empty, btnSafetyFrameStyle)) 
		{
			if(!boolSafetyFrame) {
				boolDuoDoneInterior = false;
				boolColor = false;
				boolAlloy = false;
				boolSunRoofTop = false;
				boolFollowMe = false;
				boolEngine = false;
				boolTouchPanel = false;
				boolClimate = false;
				boolLeatherSeats = false;
				boolSpecs = false;
				boolHelp = false;
				boolSafetyFrame = true;
			}
		}
		// Pressing an already selected feature does nothing. Otherwise every other flag is
		// cleared, and the safety frame is cleared only in the AR scene. Outside that scene it
		// stays set alongside the new selection.
		if(GUI.Button(new Rect(TopRect.width/6 + TopRect.width/6, 0, TopRect.width/12, TopRect.height), string.Empty, btnAlloyStyle)) 
		{
			if(!boolAlloy) {
				boolDuoDoneInterior = false;
				boolColor = false;
				boolAlloy = true;
				boolSunRoofTop = false;
				boolFollowMe = false;
				boolEngine = false;
				boolTouchPanel = false;
				boolClimate = false;
				boolLeatherSeats = false;
				boolSpecs = false;
				boolHelp = false;
				if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
				}
			}
		}
		if(GUI.Button(new Rect(TopRect.width/6 + TopRect.width/6 + TopRect.width/12, 0, TopRect.width/12, TopRect.height), btnSunroofTexture, btnSunRoofStyle)) 
		{
			if(!boolSunRoofTop) {
				boolDuoDoneInterior = false;
				boolColor = false;
				boolAlloy = false;
				boolSunRoofTop = true;
				boolFollowMe = false;
				boolEngine = false;
				boolTouchPanel = false;
				boolClimate = false;
				boolLeatherSeats = false;
				boolSpecs = false;
				boolHelp = false;
				if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
				}
			}
		}
		if(GUI.Button(new Rect(TopRect.width/6 + TopRect.width/6 + 2*TopRect.width/12, 0, TopRect.width/12, TopRect.height), string.Empty, btnHeadLightStyle)) 
		{
			if(!boolFollowMe) {
				boolDuoDoneInterior = false;
				boolColor = false;
				boolAlloy = false;
				boolSunRoofTop = false;
				boolFollowMe = true;
				boolEngine = false;
				boolClimate = false;
				boolLeatherSeats = false;
				boolSpecs = false;
				boolHelp = false;
				boolTouchPanel = false;
				if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
				}
			}
		}
		if(GUI.Button(new Rect(TopRect.width/6 + TopRect.width/6 + 3*TopRect.width/12, 0, TopRect.width/12, TopRect.height), string.Empty, btnEngineStyle)) 
		{
			if(!boolEngine) {
				boolDuoDoneInterior = false;
				boolColor = false;
				boolAlloy = false;
				boolSunRoofTop = false;
				boolFollowMe = false;
				boolEngine = true;
				boolTouchPanel = false;
				boolClimate = false;
				boolLeatherSeats = false;
				boolSpecs = false;
				boolHelp = false;
				if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
				}
			}
		}
		GUI.Label(new Rect(TopRect.width - TopRect.width/6, 0, TopRect.width/6, TopRect.height), string.Empty, lblLogoStyle);
	}
	
	/// <summary>
	/// Positions here use Screen.width directly. From the left: interior label 0..W/6, touch panel
	/// W/6, duo interior W/4, climate W/3, leather seats 5W/12, interior 360 from W/2 to 2W/3. From
	/// the right: specs 2W/3, snapshot 3W/4, help 5W/6, exit 11W/12.
	/// </summary>
	void BottomRectFunc(int id)
	{
		GUI.Label(new Rect(0, 0, Screen.width/6, BottomRect.height), string.Empty, btnInteriorStyle);
		// Unlike the other selectors, this button has no check on its own flag, so it reapplies
		// the same state on every press.
		if(GUI.Button(new Rect(Screen.width/6, 0, Screen.width/12, BottomRect.height), string.Empty, btnTouchPanelStyle)) 
		{
			boolDuoDoneInterior = false;
			boolColor = false;
			boolAlloy = false;
			boolSunRoofTop = false;
			boolFollowMe = false;
			boolEngine = false;
			boolTouchPanel = true;
			boolClimate = false;
			boolLeatherSeats = false;
			boolSpecs = false;
			boolHelp = false;
			if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
			}
		}
		if(GUI.Button(new Rect(Screen.width/6 + Screen.width/12, 0, Screen.width/12, BottomRect.height), string.Empty, btnDuoDoneInteriorStyle)) 
		{
			if(!boolDuoDoneInterior) {
				boolDuoDoneInterior = true;
				boolColor = false;
				boolAlloy = false;
				boolSunRoofTop = false;
				boolFollowMe = false;
				boolEngine = false;
				boolTouchPanel = false;
				boolClimate = false;
				boolLeatherSeats = false;
				boolSpecs = false;
				boolHelp = false;
				if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
				}
			}
		}
		if(GUI.Button(new Rect(Screen.width/6 + 2*Screen.width/12, 0, Screen.width/12, BottomRect.height), string.Empty, btnClimateControlStyle)) 
		{
			if(!boolClimate) {
				boolDuoDoneInterior = false;
				boolColor = false;
				boolAlloy = false;
				boolSunRoofTop = false;
				boolFollowMe = false;
				boolEngine = false;
				boolTouchPanel = false;
				boolClimate = true;
				boolLeatherSeats = false;
				boolSpecs = false;
				boolHelp = false;
				if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
				}
			}
		}
		if(GUI.Button(new Rect(Screen.width/6 + 3*Screen.width/12, 0, Screen.width/12, BottomRect.height), string.Empty, btnLeatherSeatsStyle)) 
		{
			if(!boolLeatherSeats) 
			{
				boolDuoDoneInterior = false;
				boolColor = false;
				boolAlloy = false;
				boolSunRoofTop = false;
				boolFollowMe = false;
				boolEngine = false;
				boolTouchPanel = false;
				boolClimate = false;
				boolLeatherSeats = true;
				boolSpecs = false;
				boolHelp = false;
				if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
				}
			}
		}
		// Stores where the user came from before switching scenes.
		if(GUI.Button(new Rect(Screen.width/6 + 4*Screen.width/12, 0, Screen.width/6, BottomRect.height), string.Empty, btnInterior360Style)) 
		{
			PlayerPrefs.SetString("loadedFrom", loadedFrom);
			Application.LoadLevel("Scene3-Interior360");
		}
		if(GUI.Button(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, BottomRect.height), string.Empty, btnExitStyle)) 
		{
			Application.Quit();
		}
		if(GUI.Button(new Rect(Screen.width - Screen.width/6, 0, Screen.width/12, BottomRect.height), string.Empty, btnHelpStyle)) 
		{
			if(!boolHelp) {
				boolDuoDoneInterior = false;
				boolColor = false;
				boolAlloy = false;
				boolSunRoofTop = false;
				boolFollowMe = false;
				boolEngine = false;
				boolTouchPanel = false;
				boolClimate = false;
				boolLeatherSeats = false;
				boolSpecs = false;
				boolHelp = true;
				if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
				}
			}
		}
		// The snapshot button starts a new capture on every press. Each capture allocates a fresh
		// Texture2D, which the snapshot close button destroys.
		if(GUI.Button(new Rect(Screen.width - Screen.width/4, 0, Screen.width/12, BottomRect.height), string.Empty, btnSnapshotStyle)) 
		{
			StartCoroutine(ScreenshotEncode());
		}
		if(GUI.Button(new Rect(Screen.width - Screen.width/3, 0, Screen.width/12, BottomRect.height), string.Empty, btnSpecsStyle)) 
		{
			if(!boolSpecs) {
				boolDuoDoneInterior = false;
				boolColor = false;
				boolAlloy = false;
				boolSunRoofTop = false;
				boolFollowMe = false;
				boolEngine = false;
				boolTouchPanel = false;
				boolClimate = false;
				boolLeatherSeats = false;
				boolSpecs = true;
				boolHelp = false;
				if(Application.loadedLevelName == "Scene4-ARMode") {
					boolSafetyFrame = false;
				}
			}
		}
	}
	
	/// <summary>
	/// The else-if chain gives help priority, then alloy, climate, duo interior, engine, follow-me,
	/// leather seats, specs and finally the safety frame. The sunroof and touch-panel blocks below
	/// are checked on their own, so they can draw on top of a chain branch if both flags are set.
	/// </summary>
	void mainScreenRectFunc(int id)
	{
		
		if(boolHelp) {
			GUI.Label(new Rect(mainScreenRect.width/6, mainScreenRect.height/6, 2*mainScreenRect.width/3, 2*mainScreenRect.height/3), string.Empty, helpLabelStyle);
			
			// The next button is only drawn when another page exists. With five help pages, it
			// disappears once j reaches 4. The inner check repeats the bound.
			if(j < helpPics.Length-1) 
			{
				if(GUI.Button(new Rect(5*mainScreenRect.width/6 - Screen.width/13.3f, 5*mainScreenRect.height/6 - Screen.height/4.8f, Screen.width/20, Screen.height/12), btnNext, btnNextStyle)) 
				{
					if(j < helpPics.Length-1) {
						j++;
					}
					helpLabelStyle.normal.background = (Texture2D)helpPics[j];
				}
			}
			
			// The previous button is only drawn once j is above 0, so j can never go below the
			// first page.
			if(j > 0) 
			{
				if(GUI.Button(new Rect(5*mainScreenRect.width/6 - Screen.width/13.3f, 5*mainScreenRect.height/6 - Screen.height/8, Screen.width/20, Screen.height/12), btnPrev, btnPrevStyle)) 
				{
					if(j > 0) {
						j--;
					}
					helpLabelStyle.normal.background = (Texture2D)helpPics[j];
				}
			}
			
			//close button
			if(GUI.Button(new Rect(5*mainScreenRect.width/6 - Screen.width/13, mainScreenRect.height/6+20, Screen.width/16, Screen.width/16), string.Empty, btnClose2Style)) 
			{
				// Closing resets the page to 0 and restores the first image. Leaving help through
				// a bar button skips this reset, so reopening help resumes on the same page.
				helpLabelStyle.normal.background = (Texture2D)helpPics[0];
				j = 0;
				boolHelp = false;
			}
		}
		else if(boolAlloy) 
		{
			GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, lblAlloy);
			if(GUI.Button(new Rect(Screen.width/8, mainScreenRect.height - Screen.height/5, Screen.height/10, Screen.height/10), string.Empty, btnCloseStyle)) 
			{
				boolAlloy = false;
			}	
		}
		else if(boolClimate) 
		{
			GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, lblClimate);
			if(GUI.Button(new Rect(Screen.width/8, mainScreenRect.height - Screen.height/5, Screen.height/10, Screen.height/10), string.Empty, btnCloseStyle)) 
			{
				boolClimate = false;
			}
		}
		else if(boolDuoDoneInterior)
		{
			GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, lblDuoDoneInterior);
			if(GUI.Button(new Rect(Screen.width/8, mainScreenRect.height - Screen.height/5, Screen.height/10, Screen.height/10), string.Empty, btnCloseStyle)) 
			{
				boolDuoDoneInterior = false;
			}
		}
		else if(boolEngine)
		{
			GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, lblEngine);
			if(GUI.Button(new Rect(Screen.width/8, mainScreenRect.height - Screen.height/5, Screen.height/10, Screen.height/10), string.Empty, btnCloseStyle)) 
			{
				boolEngine = false;
			}
		}
		else if(boolFollowMe)
		{
			GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, lblFollowMe);
			if(GUI.Button(new Rect(Screen.width/8, mainScreenRect.height - Screen.height/5, Screen.height/10, Screen.height/10), string.Empty, btnCloseStyle)) 
			{
				boolFollowMe = false;
			}
		}
		else if(boolLeatherSeats)
		{
			GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, lblLeatherSeats);
			if(GUI.Button(new Rect(Screen.width/8, mainScreenRect.height - Screen.height/5, Screen.height/10, Screen.height/10), string.Empty, btnCloseStyle)) 
			{
				boolLeatherSeats = false;
			}
		}
		else if(boolSpecs) 
		{
			GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, specsLabelStyle);
			
			// The specs panel pages through specsPics with i, using the same bounds as help. The
			// up button steps back and the down button steps forward.
			if(i > 0) 
			{
				if(GUI.Button(new Rect(12*mainScreenRect.width/13, mainScreenRect.height - Screen.height/4.5f, Screen.width/15, Screen.width/15), btnUp, btnUpStyle)) 
				{
					if(i > 0) {
						i--;
					}
					specsLabelStyle.normal.background = (Texture2D)specsPics[i];
				}
			}
			
			if(i < specsPics.Length-1) 
			{
				if(GUI.Button(new Rect(12*mainScreenRect.width/13, 8.5f*mainScreenRect.height/10, Screen.width/15, Screen.width/15), btnDown, btnDownStyle)) 
				{
					if(i < specsPics.Length-1) {
						i++;
					}
					specsLabelStyle.normal.background = (Texture2D)specsPics[i];
				}
			}
			
			if(GUI.Button(new Rect(12*mainScreenRect.width/13, 0, Screen.width/15, Screen.width/15), string.Empty, btnClose2Style)) 
			{
				specsLabelStyle.normal.background = (Texture2D)specsPics[0];
				i = 0;
				boolSpecs = false;
			}
		}
		else if(boolSafetyFrame) 
		{
			// In the non-AR scene, the frame model replaces the car. This swap is reapplied on
			// every GUI pass while the view is on, and closing it restores the car.
			if(Application.loadedLevelName == "Scene2-MainSceneNonAR") 
			{
				frame.SetActiveRecursively(true);
				car.SetActiveRecursively(false);
				if(GUI.Button(new Rect(9*mainScreenRect.width/10, 0, mainScreenRect.width/10, mainScreenRect.width/10), string.Empty, btnClose2Style)) 
				{
					
					car.SetActiveRecursively(true);
					frame.SetActiveRecursively(false);
					boolSafetyFrame = false;
				}
			}
			else 
			{
				// In any other scene the safety frame is shown as a full-panel image instead of
				// the 3D model.
				GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, lblSafetyFrame);
				if(GUI.Button(new Rect(Screen.width/8, mainScreenRect.height - Screen.height/5, Screen.height/10, Screen.height/10), string.Empty, btnCloseStyle)) 
				{
					boolSafetyFrame = false;
				}	
			}
		}
		
		// The sunroof overlay is drawn outside the else-if chain, after whichever branch ran.
		if(boolSunRoofTop) 
		{
			GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, lblSunRoofTop);
			if(GUI.Button(new Rect(Screen.width/8, mainScreenRect.height - Screen.height/5, Screen.height/10, Screen.height/10), string.Empty, btnCloseStyle)) 
			{
				boolSunRoofTop = false;
			}	
		}
		
		if(boolTouchPanel) 
		{
			GUI.Label(new Rect(0, 0, mainScreenRect.width, mainScreenRect.height), string.Empty, lblTouchPanelStyle);
			// Records the current scene name before loading the other scene, and clears the flag
			// first so the panel is closed.
			if(GUI.Button(new Rect(Screen.width/8, mainScreenRect.height - Screen.height/5, Screen.width/6, Screen.height/10), string.Empty, btnTouchPanel1Style)) 
			{
				boolTouchPanel = false;
				PlayerPrefs.SetString("loadedLevel", Application.loadedLevelName);
				Application.LoadLevel("Scene");
			}	
		}
	}
	
	void Update () 
	{
		if((!boolDuoDoneInterior) && (!boolColor) && (!boolAlloy) && (!boolSunRoofTop) && (!boolFollowMe)  && (!boolEngine) && (!boolClimate) && (!boolLeatherSeats) && (!boolSpecs) && (!boolHelp) && (!boolSafetyFrame)) 
		{
			
		}
	}
	
	/// <summary>
	/// GUI.Window calls run their callback with coordinates relative to the window's rectangle.
	/// Assigning the result back keeps each stored rect in step with what the window returns.
	/// </summary>
	void OnGUI()
	{
		if(mainGUI) 
		{
			TopRect = GUI.Window(0, TopRect, TopRectFunc, string.Empty, TopRectStyle);
			BottomRect = GUI.Window(1, BottomRect, BottomRectFunc, string.Empty, BottomRectStyle);
			
			// The swatch row is drawn straight onto the screen, just below the top bar at
			// y=Screen.height/10, and is hidden while help is open. With a 1920-wide screen,
			// ColorPickerRect is 640 wide, so each of the six swatches is about 106.7 pixels wide.
			if((boolColor) && !boolHelp) 
			{
				if(GUI.Button(new Rect(0, Screen.height/10, ColorPickerRect.width/6, ColorPickerRect.height), string.Empty, btnColor1Style)) 
				{
					bodyColor.mainTexture = color1;
				}
				if(GUI.Button(new Rect(ColorPickerRect.width/6, Screen.height/10, ColorPickerRect.width/6, ColorPickerRect.height), string.Empty, btnColor2Style)) 
				{
					bodyColor.mainTexture = color2;
				}
				if(GUI.Button(new Rect(2*ColorPickerRect.width/6, Screen.height/10, ColorPickerRect.width/6, ColorPickerRect.height), string.Empty, btnColor3Style)) 
				{
					bodyColor.mainTexture = color3;
				}
				if(GUI.Button(new Rect(3*ColorPickerRect.width/6, Screen.height/10, ColorPickerRect.width/6, ColorPickerRect.height), string.Empty, btnColor4Style)) 
				{
					bodyColor.mainTexture = color4;
				}
				if(GUI.Button(new Rect(4*ColorPickerRect.width/6, Screen.height/10, ColorPickerRect.width/6, ColorPickerRect.height), string.Empty, btnColor5Style)) 
				{
					bodyColor.mainTexture = color5;
				}
				if(GUI.Button(new Rect(5*ColorPickerRect.width/6, Screen.height/10, ColorPickerRect.width/6, ColorPickerRect.height), string.Empty, btnColor6Style)) 
				{
					bodyColor.mainTexture = color6;
				}
			}
			
			// The central panel is drawn after the bars and swatches.
			mainScreenRect = GUI.Window(3, mainScreenRect, mainScreenRectFunc, string.Empty, mainScreenRectStyle);
		}
		else 
		{
			// Reached only after ScreenshotEncode has finished. Until then, with mainGUI false,
			// nothing is drawn.
			if(snapshotGUI) 
			{
				//share on facebook
				if(GUI.Button(new Rect(mainScreenRect.width/10, mainScreenRect.height/10, Screen.width/13, Screen.height/10), string.Empty, btnFacebookStyle)) 
				{
					
				}
				//close
				if(GUI.Button(new Rect(mainScreenRect.width/10, 9*mainScreenRect.height/10, mainScreenRect.width/10, mainScreenRect.width/10), string.Empty, btnClose2Style)) 
				{
					snapshotGUI = false;
					// The captured texture is destroyed to free it, the GUITexture's reference is
					// cleared, and the main GUI comes back.
					Destroy(capturedShot.guiTexture.texture);
					capturedShot.guiTexture.texture = null;
					mainGUI = true;
				}
				//save to gallery
				if(GUI.Button(new Rect(mainScreenRect.width/10, 3*mainScreenRect.height/10, Screen.width/13, Screen.height/10), string.Empty, btnGalleryStyle)) 
				{
					string fileName = ScreenShotName();
					// Writes the PNG bytes kept from the last capture into the directory that
					// Start created.
					File.WriteAllBytes(pathDir + "/" + fileName, PNGbytes);	
				}
			}
		}
	}
}

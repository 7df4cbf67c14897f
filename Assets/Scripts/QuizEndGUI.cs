/*
 * Shows the end-of-quiz screen. It reads the score, correct-answer count, time and category that
 * PlayerPrefs holds, records a new per-category high score, and draws the results with
 * immediate-mode GUI. Start loads the data, picks the medal texture, scales fonts to screen height
 * and subscribes to the Prime31 Facebook events. When a new high score is reached, the share
 * button starts this chain: a login with read permissions, then sessionOpenedEvent, then a request
 * for publish permissions, then reauthorizationSucceededEvent, then PostFBMessage. Completion of
 * the dialog sets mIsPostsucceed, which swaps the share button for its success style. The badge
 * and category fields carry the medal name and category into the posted text.
 */
using UnityEngine;
using Prime31;
using System;
using System.Collections.Generic;
using System.Text;


public class QuizEndGUI : MonoBehaviour {
	private string category;
	/// <summary>
	/// Medal name, set when the share button is pressed; PostFBMessage uses it as the key into
	/// mMedalToUrl.
	/// </summary>
	private string badge = string.Empty;
	private int highscore;
	private int currScore;
	/// <summary>
	/// True only when this run's score beat the stored high score. It gates the badge and all
	/// sharing UI.
	/// </summary>
	private bool newHigh;
	private int tmpScore;
	public GUIStyle topLabel;
	public GUIStyle toplabelText1Style;
	public GUIStyle toplabelText2Style;
	public GUIStyle timerStyle;
	public GUIStyle questionStyle;
	public GUIStyle badgeStyle;
	public GUIStyle mainlabelText1Style;
	public GUIStyle mainlabelText2Style;
	public GUIStyle mainlabelText3Style;
	public GUIStyle btnBackStyle;
	public GUIStyle scoreDetailsStyle;
	public GUIStyle btnNochmalStyle;
	public GUIStyle btnFBStyle;
	public GUIStyle btnFBStyle_Succeed;
	public Rect temprect;
	public Texture2D bronze;
	public Texture2D silver;
	public Texture2D gold;
	public string MainMenu;
	
	private int numCorrect;
	private string totalTime;
	private TimeSpan timeTaken;

	public AudioSource click;
	public AudioSource new_high_score;

	private bool _canUserUseFacebookComposer;
	private bool _hasPublishPermission;
	private bool _hasPublishActions;
	/// <summary>
	/// Set by a completed share. From then on OnGUI draws the success button in place of the share
	/// button.
	/// </summary>
	private bool mIsPostsucceed;
	Dictionary<string, string> mMedalToUrl;

	/// <summary>
	/// On a null error it logs the result and marks the post as succeeded; otherwise it logs the
	/// error.
	/// </summary>
	void completionHandler( string error, object result )
	{
		if( error != null )
		{
			Debug.Log( "completionHandler error : " + error );
			Debug.LogError( error );
		}
		else
		{
			Debug.Log( "completionHandler result : " + result );

			Prime31.Utils.logObject( result );
			mIsPostsucceed = true;
		}
	}


	void Start () {
		Debug.Log ("[QuizEndGUI] Start");

		mIsPostsucceed = false;

		// Keys match the badge strings assigned in OnGUI: Bronze, Silber and Gold.
		mMedalToUrl = new Dictionary<string, string> ();
		mMedalToUrl.Add ("Bronze", "http://telvetor.example/belnorio/app/medals/bronze_star.png");
		mMedalToUrl.Add ("Silber", "http://telvetor.example/belnorio/app/medals/silver_star.png");
		mMedalToUrl.Add ("Gold", "http://telvetor.example/belnorio/app/medals/gold_star.png");

		// With scale and position at zero, the GUITexture's screen area comes from pixelInset
		// alone, so the next line stretches it over the full screen.
		this.transform.localScale = Vector3.zero;
		this.transform.position = Vector3.zero;

		guiTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
		category = PlayerPrefs.GetString("category");
		numCorrect = PlayerPrefs.GetInt("numCorrect");
		// The stored total time is whole seconds. For example, 135 becomes 2:15 below; hours are
		// not shown, so 3700 s displays as 1:40.
		timeTaken = new TimeSpan(0, 0, PlayerPrefs.GetInt("totalTime"));
		Debug.Log ("[QuizEndGUI] Time:" + timeTaken.ToString ());
		Debug.Log ("[QuizEndGUI] Minutes:" + timeTaken.Minutes.ToString ());
		Debug.Log ("[QuizEndGUI] seconds:" + timeTaken.Seconds.ToString ());
		totalTime = String.Format("{0:D1}:{1:D2}", timeTaken.Minutes, timeTaken.Seconds);
		// Keys are suffixed with the category, so each category keeps its own high score. Missing
		// keys read as 0.
		highscore = PlayerPrefs.GetInt("highscore"+category);
		tmpScore = highscore;
		currScore = PlayerPrefs.GetInt("score"+category);
		// Only a strictly higher score counts. An equal score leaves newHigh false and plays no
		// sound.
		if (currScore > highscore) {
			new_high_score.Play ();
			newHigh = true;
			tmpScore = currScore;
			PlayerPrefs.SetInt("highscore"+category,currScore);
		}
		//hier wird die höchste erreichte Medaille eingetragen
		if (tmpScore < 1000 && tmpScore > 0)
						badgeStyle.normal.background = bronze;
				else if (tmpScore < 1500 && tmpScore >= 1000)
						badgeStyle.normal.background = silver;
				else if (tmpScore >= 1500)
						badgeStyle.normal.background = gold;

		//setFonts
		mainlabelText1Style.fontSize = Screen.height/32;
		// Integer division on screen height. At 800 px tall, for example, this gives 3*800/80 =
		// 30.
		mainlabelText2Style.fontSize = 3*Screen.height/80;		
		mainlabelText3Style.fontSize = (Screen.height/16);		scoreDetailsStyle.fontSize = Screen.height/32;
		toplabelText1Style.fontSize = 7*Screen.height/160;	
		toplabelText2Style.fontSize = 9*Screen.height/400;		timerStyle.fontSize = Screen.height/40;	
		btnBackStyle.fontSize = Screen.height/48;
		btnBackStyle.contentOffset = new Vector2 (-Screen.width/480, Screen.height/160);

		//facebook inits
		Debug.Log ("[QuizEndGUI] Starting Facebook.");
		FacebookAndroid.init(true);
		
		FacebookManager.graphRequestCompletedEvent += (result) => {
			Debug.Log("graphRequestCompletedEvent");
			Prime31.Utils.logObject(result);
		};

		FacebookManager.sessionOpenedEvent += () =>
		{
			// Both permissions must be present before posting. If either is missing, the next step
			// asks for both with an OnlyMe audience, and the reauthorization handler continues
			// from there.
			_hasPublishPermission = FacebookAndroid.getSessionPermissions().Contains("publish_stream");
			_hasPublishActions = FacebookAndroid.getSessionPermissions().Contains("publish_actions");
			Debug.Log("sessionOpenedEvent. _hasPublishPermission : " + _hasPublishPermission + ", _hasPublishActions : " + _hasPublishActions);

			List<object> permissions = FacebookAndroid.getSessionPermissions();
			foreach(object permission in permissions)
			{
				Debug.Log(permission);
			}
			
			if( !_hasPublishActions || !_hasPublishPermission )
			{
				Debug.Log("reauthorizeWithPublishPermissions before");
				string[] permissions1 = new string[] { "publish_actions", "publish_stream" };
				FacebookAndroid.reauthorizeWithPublishPermissions(permissions1, FacebookSessionDefaultAudience.OnlyMe);
				Debug.Log("reauthorizeWithPublishPermissions after");
			}

			if( _hasPublishActions && _hasPublishPermission)
			{
				PostFBMessage();
			}
		};

		// Posts once both permissions are granted; otherwise it repeats the publish-permission
		// request.
		FacebookManager.reauthorizationSucceededEvent += () =>
		{
			_hasPublishPermission = FacebookAndroid.getSessionPermissions().Contains("publish_stream");
			_hasPublishActions = FacebookAndroid.getSessionPermissions().Contains("publish_actions");
			Debug.Log("reauthorizationSucceededEvent. _hasPublishPermission : " + _hasPublishPermission + ", _hasPublishActions : " + _hasPublishActions);
			if( _hasPublishActions && _hasPublishPermission)
			{
				PostFBMessage();
			}
			else
			{
				string[] permissions = new string[] { "publish_actions", "publish_stream" };
				FacebookAndroid.reauthorizeWithPublishPermissions(permissions, FacebookSessionDefaultAudience.OnlyMe);
			}
		};

		// A completed dialog counts as a successful share and hides the share button on the next
		// OnGUI pass.
		FacebookManager.dialogCompletedWithUrlEvent += (link) => {
			Debug.Log ("[QuizEndGUI] dialogCompletedWithUrlEvent " + link);
			mIsPostsucceed = true;

		};

		FacebookManager.reauthorizationFailedEvent += ( error ) =>
		{
			Debug.Log("reauthorizationFailedEvent : " + error);
		};

		Facebook.instance.debugRequests = false;
		Debug.Log ("[QuizEndGUI] End Starting Facebook.");

	}

	void OnGUI () {
		// All rectangles are fractions of the screen size, so the layout scales with resolution.
		// Zero-size label rects rely on the style to draw text past their bounds.
		GUI.Label(new Rect(-Screen.width/24,-Screen.height/20,13*Screen.width/12,7*Screen.height/40), GUIContent.none,topLabel);
		GUI.Label(new Rect(Screen.width/20,Screen.height/32,0,0),"Mathe Quiz", toplabelText1Style);
		GUI.Label(new Rect(Screen.width/20,Screen.height/12,0,0), category, toplabelText2Style);
		GUI.Label(new Rect(0,Screen.height/8,Screen.width,Screen.height/1.5f),GUIContent.none,questionStyle);
		GUI.Label(new Rect(5*Screen.width/94,Screen.height/4,0,0), "Spielende",mainlabelText1Style);
		GUI.Label(new Rect(5*Screen.width/94,Screen.height/3.5f,0,0),"Toll, du hast es geschafft!", mainlabelText2Style);
		GUI.Label(new Rect(5*Screen.width/94,Screen.height/2.7f,0,0), "Deine Punkte:", mainlabelText2Style);
		GUI.Label(new Rect(5*Screen.width/94,Screen.height/2.4f,0,0), currScore.ToString(),mainlabelText3Style);

	            GUI.Label(new Rect(5*Screen.width/94,Screen.height/1.8f,0,0), "Richtige Antworten:\nGesamtzeit:", mainlabelText1Style);
		// The 20-question total is fixed in the text, and in the header label below it.
		GUI.Label(new Rect(5*Screen.width/94,Screen.height/1.8f,7*Screen.width/8,0), numCorrect+"/20\n"+totalTime, scoreDetailsStyle);
		if (newHigh) {
						GUI.Label (new Rect (5 * Screen.width / 8, 7 * Screen.height / 20, 5 * Screen.width / 16, 5 * Screen.width / 16), GUIContent.none, badgeStyle);
				}

		GUI.Label (new Rect (57 * Screen.width / 96, -Screen.height / 23, 11 * Screen.width / 24, 11 * Screen.width / 24), "Frage:\n20/20\nPunktestand:\n" + currScore, timerStyle);

		// The retry button sends the player back to the category selection scene.
		if (GUI.Button (new Rect (Screen.width / 16, 2*Screen.height / 3, Screen.height / 4, Screen.height / 4), GUIContent.none, btnNochmalStyle)) {
			click.Play();
			Application.LoadLevel ("selectCategory");
		}

		// Because of short-circuit evaluation, the button is neither drawn nor clickable unless
		// there is a new, not-yet-shared high score.
		if (newHigh && !mIsPostsucceed && GUI.Button (new Rect (17*Screen.width/32, 1.92f*Screen.height/3, Screen.height / 4, Screen.height / 3.6f), GUIContent.none, btnFBStyle)) {
						// set badge text
			if (currScore < 1000 && currScore > 0)
				badge = "Bronze";
			else
				if (currScore < 1500 && currScore >= 1000)
					badge = "Silber";
				else
					if (currScore >= 1500)
						badge = "Gold";
						
						click.Play ();
			_hasPublishPermission = FacebookAndroid.getSessionPermissions().Contains("publish_stream");
			_hasPublishActions = FacebookAndroid.getSessionPermissions().Contains("publish_actions");
				// An invalid session or a missing publish_stream permission starts a
				// read-permission login, and sessionOpenedEvent continues the chain. Otherwise it
				// posts directly or requests publish permissions.
				if (FacebookAndroid.isSessionValid () == false || !_hasPublishPermission || !_hasPublishPermission) {
						Debug.Log ("isSessionValid : false");
						FacebookAndroid.loginWithReadPermissions (new string[] {
							"email",
							"basic_info"
						});
				}
				else {
						Debug.Log ("isSessionValid : true");

						if (_hasPublishActions && _hasPublishPermission) {
								PostFBMessage();
						} else {
								string[] permissions = new string[] { "publish_actions", "publish_stream" };
								FacebookAndroid.reauthorizeWithPublishPermissions(permissions, FacebookSessionDefaultAudience.OnlyMe);
						}
				}
		}

		if (newHigh && mIsPostsucceed) {
						// Drawn in the share button's place. Its click result is ignored, so it
						// only displays the shared state.
						GUI.Button (new Rect (17 * Screen.width / 32, 1.92f * Screen.height / 3, Screen.height / 4, Screen.height / 3.6f), GUIContent.none, btnFBStyle_Succeed);
		}

		// The button caption comes from the inspector-set MainMenu string; the scene loaded is
		// always "MainMenu".
		if((GUI.Button(new Rect(0,(15*Screen.height/(16)),Screen.width/(4.8f),Screen.height/(16)), MainMenu,btnBackStyle))){
			click.Play ();
			Application.LoadLevel ("MainMenu");
		}



}

	/// <summary>
	/// Builds the parameters for a stream.publish feed dialog. The picture is the medal image
	/// looked up by badge, and the caption names the medal and the category.
	/// </summary>
	void PostFBMessage()
	{
		Dictionary<string, string> dict = new Dictionary<string, string>();
		dict.Add( "link", "http://bit.ly/16SPPzp" );
		dict.Add("name", "Belnorio Mathe-Ass");
		dict.Add( "picture", mMedalToUrl[badge] );
		dict.Add( "caption", "Ich habe gerade eine " + badge + "-Medaille in der Kategorie " + category + " erhalten." );
		dict.Add( "description", "Google Play : http://bit.ly/16SPPzp\niTunes : http://bit.ly/17XnMTZ" );
		FacebookAndroid.showDialog( "stream.publish", dict );
	}
}

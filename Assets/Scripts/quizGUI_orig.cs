/*
 * Runs a timed 20-question multiple-choice quiz drawn from an SQLite database through dbAccess.
 * Start opens the database at a path chosen by platform, picks 20 distinct question ids for the
 * category stored in PlayerPrefs, and fills parallel lists of question text, correct option number
 * and four option texts. Update counts each question down from 31 seconds and forces a timeout,
 * and OnGUI redraws the question, timer and answer buttons every frame. checkAnswer scores a
 * choice and shows feedback for two seconds, then advances; after the last question it writes the
 * results to PlayerPrefs and activates quizEndGUI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class quizGUI_orig : MonoBehaviour{
	public string DatabaseName= "TestDBv2.sqdb";

	public string TableName = "TestTable";
	public string[] columnNames;
	public string[] columnValues;
	
	//GUI
	public GUISkin metalSkin;
	public Texture	buttonNormal,
					buttonCorrect;
	public string[] question;
	public GUIStyle topLabel;
	public GUIStyle toplabelText1Style, toplabelText2Style;
	public GUIStyle questionStyle;

	public Texture2D[] normalTexture = new Texture2D[4];
	public Texture2D[] correctTexture = new Texture2D[4];
	public Texture2D[] incorrectTexture = new Texture2D[4];
	public Texture2D[] noneTexture = new Texture2D [4];
	
	public Rect temprect;
	private Rect GUIRect;
	
	/// <summary>
	/// Shared index into quesArray, correctAnswer and opt1 to opt4, which are read together at the
	/// same position.
	/// </summary>
	private int currQuestion;
	
	private string[,] answers;
	private int currAnswer;
	private UnityScript.Lang.Array correctAnswer = new UnityScript.Lang.Array();
	/// <summary>
	/// Set while feedback is on screen so extra clicks or a timeout in that window do not score the
	/// question again.
	/// </summary>
	private bool isAnswered;
	private bool isStarted;
	public GUIStyle[] mystyle = new GUIStyle[4];
	private Color txtTransparent = new Color(0,0,0,0);
	private Color txtBlack = new Color(0,0,0,255);
	
	private GUIStyle windowStyle;
	public GUIStyle btnBackStyle;
	
	public string MainMenu;
	
	/// <summary>
	/// Whole seconds left on the current question, written by Update and read by checkAnswer for
	/// the time total and the bonus.
	/// </summary>
	private int seconds = 30;
	private float startTime;
	
	private int score;
	private int[] quizQues;
	UnityScript.Lang.Array quesArray = new UnityScript.Lang.Array();
	UnityScript.Lang.Array opt1 = new UnityScript.Lang.Array();
	UnityScript.Lang.Array opt2 = new UnityScript.Lang.Array();
	UnityScript.Lang.Array opt3 = new UnityScript.Lang.Array();
	UnityScript.Lang.Array opt4 = new UnityScript.Lang.Array();
	private int currQues;
	private string category;
	
	public dbAccess db;
	
	public Texture[] timerTextures = new Texture[31];
	public GUIStyle timerStyle;
	
	/// <summary>
	/// Freezes the countdown in Update while a question is being resolved.
	/// </summary>
	public bool stopTimer;
	public string timerText;
	
	private string error;
	
	public AudioSource ticking;
	public AudioSource correct;
	public AudioSource incorrect;
	public AudioSource click;
	
	public GameObject quizEndGUI;
	
	public int numCorrect;
	public int totalTime;//in seconds
	
	// Use this for initialization
	public virtual void Start (){
		startTime = Time.time;
		quizEndGUI.SetActive(false);
		this.guiTexture.transform.localScale = Vector3.zero;
		this.guiTexture.transform.position = Vector3.zero;
		// With scale and position zeroed, the pixel inset alone sizes the GUITexture, here to the
		// full screen.
		this.guiTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		db = new dbAccess();
		// Editors read the file from the project's StreamingAssets, Android from
		// persistentDataPath and iPhone from the Raw folder; on any other platform nothing is
		// opened.
		if(Application.platform == RuntimePlatform.WindowsEditor||Application.platform==RuntimePlatform.OSXEditor){
			db.OpenDB(Application.dataPath+"/StreamingAssets/"+DatabaseName);
		}
		else if (Application.platform == RuntimePlatform.Android){
			db.OpenDB(Application.persistentDataPath+"/"+DatabaseName);
		}
		else if(Application.platform== RuntimePlatform.IPhonePlayer){
			if (System.IO.File.Exists(Application.dataPath+"/Raw/"+DatabaseName)==false){
				// A non-empty error makes OnGUI show only this message in place of the quiz.
				error = "Database file not found!";
			}
			else{
				db.OpenDB(Application.dataPath+"/Raw/"+DatabaseName);
			}
		}
		category = PlayerPrefs.GetString("category");
		quizQues = getQuesNum();
		ArrayList optionsTable = null;
		ArrayList queryValues2 = null;
		// Rows are appended in id order, so the lists stay aligned by position only when each id
		// yields one row from each table.
		for (int q = 0; q < 20; q++)
		{
			// Doubling any double quote in the category keeps it inside the quoted SQL string
			// literal.
			queryValues2 = db.ReadFullTable("questionTable", "*", "qID=" + quizQues[q] + " AND qCategory=\"" + category.Replace("\"", "\"\"") + "\"");
			foreach (ArrayList x in queryValues2)
			{
				quesArray.Add(x[2]);
				// Column 3 holds the correct option number, parsed to int so it can be compared
				// with the 1-based button id in checkAnswer.
				correctAnswer.Add(int.Parse(((string)x[3])));
				
			}
			optionsTable = db.ReadFullTable("answerTable", "*", "qID", "=", quizQues[q].ToString());
			foreach (ArrayList x in optionsTable)
			{
				opt1.Add(x[0]);
				opt2.Add(x[1]);
				opt3.Add(x[2]);
				opt4.Add(x[3]);
			}
		}
		
		//Adjust gui
		timerStyle.fontSize = Screen.height/40;
		// Sizes scale with screen height; at a height of 960 the timer font is 24, the question
		// font 36 and the answer fonts 40.
		btnBackStyle.fontSize= Screen.height/48;
	    toplabelText1Style.fontSize = 7*Screen.height/160;
		toplabelText2Style.fontSize = 9*Screen.height/400;
		questionStyle.fontSize = 9*Screen.height/240;
		for(int k=0; k<4; k++)
			mystyle[k].fontSize = Screen.height/24;
		
		questionStyle.padding.left = Screen.width/32;
		questionStyle.padding.top = 15*Screen.height/96;
		
		Vector2 offset;
		// Shifts the text of the second and fourth answer buttons down by height/80, 12 pixels at
		// a height of 960.
		offset = mystyle[1].contentOffset;
		offset.y = Screen.height/80;
		mystyle[1].contentOffset = offset;
		offset = mystyle[3].contentOffset;
		offset.y = Screen.height/80;
		mystyle[3].contentOffset = offset;
		offset = btnBackStyle.contentOffset;
		offset.x = -Screen.width/480;
		btnBackStyle.contentOffset = offset;
		offset = btnBackStyle.contentOffset;
		offset.y = Screen.height/160;
		btnBackStyle.contentOffset = offset;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (!stopTimer){
			// Counts down from 31: 6.4 seconds after startTime, t is 24.6, seconds becomes 24 and
			// timer texture 6 is shown.
			float t = 31 - (Time.time - startTime);
			seconds = (int) (t % 60);
			// On the first frame seconds is 31, which would give index -1, so the texture is only
			// changed from 30 down.
			if (seconds < 31)
				timerStyle.normal.background = (Texture2D)timerTextures[30-seconds];
			if (seconds <= 5)
			{
				Debug.Log(seconds);
				if (!ticking.isPlaying)
				{
					ticking.Play();
				}
			}
				
			// Id 10 never equals an answer from 1 to 4, so the timeout always takes the timeup
			// branch; repeated calls while seconds stays 1 are ignored through isAnswered.
			if (seconds == 1)
			{
				ticking.Stop();
				StartCoroutine(checkAnswer(10,true));
			}
		}
		
		
		timerText="Frage:\n"+(currQuestion+1)+"/20\n"+"Punktestand:\n"+score;
		
		//adjust font size
		if (opt4[currQuestion].ToString().Length > 20)
			mystyle[3].fontSize = Screen.height/40;
		else
			mystyle[3].fontSize = Screen.height/24;
	}


	/// <summary>
	/// Immediate-mode GUI: everything is laid out again on each call, with rectangles as fractions
	/// of the screen size.
	/// </summary>
	public virtual void OnGUI (){
		
		//Top of the screen
		GUI.Label(new Rect(-Screen.width/24,-Screen.height/20,13*Screen.width/12,7*Screen.height/40), GUIContent.none, topLabel);
		GUI.Label(new Rect(Screen.width/20,Screen.height/32,0,0), "Mathe Quiz",toplabelText1Style);
		GUI.Label(new Rect(Screen.width/20,Screen.height/12,0,0), category,toplabelText2Style);
		
		if (string.IsNullOrEmpty(error))
		{
			GUI.Label(new Rect(0,0+Screen.height/8,Screen.width,Screen.height/2), ""+quesArray[currQuestion],questionStyle);
			
			//timer
			GUI.Label(new Rect(57*Screen.width/96,-Screen.height/23,11*Screen.width/24,11*Screen.width/24),timerText,timerStyle);
			
			//Answer buttons
			if(GUI.Button(new Rect(Screen.width/24,27*Screen.height/80+Screen.height/8,11*Screen.width/12,Screen.height/10),""+opt1[currQuestion],mystyle[0])){
				StartCoroutine(checkAnswer(1,false));
			}
			
			if(GUI.Button(new Rect(Screen.width/24,34*Screen.height/80+Screen.height/8,11*Screen.width/12,Screen.height/10),""+opt2[currQuestion],mystyle[1])){
				StartCoroutine(checkAnswer(2,false));
			}
			
			if(GUI.Button(new Rect(Screen.width/24,43*Screen.height/80+Screen.height/8,11*Screen.width/12,Screen.height/10),""+opt3[currQuestion],mystyle[2])){
				StartCoroutine(checkAnswer(3,false));
			}
			
			if(GUI.Button(new Rect(Screen.width/24,51*Screen.height/80+Screen.height/8,11*Screen.width/12,Screen.height/10),""+opt4[currQuestion],mystyle[3])){
				StartCoroutine(checkAnswer(4,false));
			}
			
			//Go back
			if(GUI.Button(new Rect(0,15*Screen.height/16, 1*Screen.width/4.8f,Screen.height/16),MainMenu,btnBackStyle)){
				click.Play();
				Application.LoadLevel("MainMenu");	
				
			}
		}
		else
		{
			GUI.Label(new Rect(0,0+Screen.height/8,Screen.width,Screen.height/2), error,questionStyle);
			
		}
	}
	
	/// <summary>
	/// The defaults, ids 1 to 42, apply to any category not named below; end is only logged.
	/// </summary>
	public virtual int[] getQuesNum (){
		//generate random ques nums
		int start = 1;
		int end = 42;
		int diff = 42;
		if (category == "Arithmetik")
		{
			start = 43;
			end = 73;
			diff = 31;
		}
		else if (category == "Funktionen und Statistik")
		{
			start = 74;
			end = 107;
			diff = 34;
		}
		else if (category == "Geometrie")
		{
			start = 108;
			end = 143;
			diff = 36;
		}

		List<int> quesNums = new List<int>(143);//ints where total number of questions = 143
		List<int> indices = new List<int>(diff);//ints from 0 to diff-1 (total number of items in category)
		// quesNums[k] is k + 1, so the lookup below yields the chosen offset plus start.
		for(int j=1; j<144; j++)
			quesNums.Add(j);
		
		for (int j = 0; j < diff; j++)
			indices.Add(j);
			
		Debug.Log ("startValue"+start);
		Debug.Log("Totalques"+end);
		quizQues = new int[20];
		// Draws without replacement: each picked offset is removed, so the 20 ids are distinct,
		// which needs diff of at least 20.
		for (int j = 0; j < quizQues.Length; j++)
		{
			
			int index = Random.Range(0,indices.Count);
			Debug.Log("index:"+index);
			Debug.Log("NumberIndices"+indices[index]);
			// For "Geometrie", a drawn offset of 5 gives quesNums[5 + 108 - 1], which is 113.
			quizQues[j] = quesNums[indices[index]+start-1];
			Debug.Log(quizQues[j]);
			indices.RemoveAt(index);//retains index of which numbers are next to be used
			
		}
		return quizQues;
	}
     
     /// <summary>
     /// Resolves a click or timeout; branches differ in feedback and scoring but share the wait,
     /// advance and reset steps.
     /// </summary>
     public virtual IEnumerator checkAnswer(int id,bool timeup)
     {
		if(!isAnswered)
		{
			// Code up to the first yield runs within the same call, so the timer stops and the
			// guard is set before the next frame.
			stopTimer = true;
			// The speed bonus counts the seconds left above 20: with 25 left, timeTaken is 5 and
			// adds 50 points; below 20 left it is 0.
			int timeTaken = Mathf.Max(seconds - 20, 0);
			isAnswered = true;
			if(id.Equals(correctAnswer[currQuestion]))
			{
				numCorrect++;
				// Adds the seconds used; answering with 24 left adds 7.
				totalTime += 31-seconds;
				Debug.Log("Time this: "+seconds+"Total time: "+totalTime);
				correct.Play();
				for(int i=0; i<4; i++)
				{
					mystyle[i].normal.background = noneTexture[i];
					mystyle[i].normal.textColor = Color.gray;
				}
				// All buttons are greyed first, then the chosen one alone shows the correct
				// texture.
				mystyle[id-1].normal.background = correctTexture[id-1];
				score+=100;
				if (timeTaken <= 10)
					score+= timeTaken*10;
				
				// Feedback stays visible for two seconds before moving on.
				yield return new WaitForSeconds(2);
				// quesArray.length - 1 is the last question's index, so the final answer ends the
				// quiz here.
				if(currQuestion < quesArray.length-1)
				{
					currQuestion++;
					Debug.Log(currQuestion);
					Debug.Log("Score:"+score);
				}
				else
				{
					Debug.Log("Complete");
					// The score is stored under a key per category, while numCorrect and totalTime
					// share one key each.
					PlayerPrefs.SetInt("score"+category,score);
					PlayerPrefs.SetInt("numCorrect",numCorrect);
					PlayerPrefs.SetInt("totalTime",totalTime);
					quizEndGUI.SetActive(true);
					gameObject.SetActive(false);
				}
				for(int i=0; i<4; i++)
				{
					mystyle[i].normal.background = normalTexture[i];
					mystyle[i].normal.textColor = Color.white;
				}
				isAnswered = false;
				stopTimer = false;
				// Restarting startTime gives the next question a fresh 31-second countdown.
				startTime = Time.time;
			}
			else if(!id.Equals(correctAnswer[currQuestion]) && timeup == false)
			{
				totalTime += 31-seconds;
				Debug.Log("Time this: "+seconds+"Total time: "+totalTime);
				stopTimer = true;
				incorrect.Play();
				mystyle[id-1].normal.background = incorrectTexture[id-1];
				// Marks the chosen button as wrong and the stored correct option as right,
				// converting the 1-based answer to an array index.
				mystyle[int.Parse(correctAnswer[currQuestion].ToString())-1].normal.background = correctTexture[int.Parse(correctAnswer[currQuestion].ToString())-1];
				yield return new WaitForSeconds(2);
				if(currQuestion < quesArray.length-1)
				{
					currQuestion++;
					Debug.Log(currQuestion);
				}
				else
				{
					Debug.Log("Complete");
					PlayerPrefs.SetInt("score"+category,score);
					PlayerPrefs.SetInt("numCorrect",numCorrect);
					PlayerPrefs.SetInt("totalTime",totalTime);
					quizEndGUI.SetActive(true);
					gameObject.SetActive(false);
				}
				for(int i=0; i<4; i++)
				{
					mystyle[i].normal.background = normalTexture[i];
				}
				isAnswered = false;
				startTime = Time.time;
				stopTimer = false;
			}
			else if (timeup)
			{
				// A timeout adds the full time used and no points, then greys all buttons and
				// reveals the correct one.
				totalTime += 31-seconds;
				Debug.Log("Time this: "+seconds+"Total time: "+totalTime);
				Debug.Log("Timeup");
				for(int i=0; i<4; i++)
				{
					mystyle[i].normal.background = noneTexture[i];
					mystyle[i].normal.textColor = Color.gray;
				}
				mystyle[int.Parse(correctAnswer[currQuestion].ToString())-1].normal.background = correctTexture[int.Parse(correctAnswer[currQuestion].ToString())-1];
				yield return new WaitForSeconds(2);
				if(currQuestion < quesArray.length-1)
				{
					currQuestion++;
					Debug.Log(currQuestion);
				}
				else
				{
					Debug.Log("Complete");
					PlayerPrefs.SetInt("score"+category,score);
					PlayerPrefs.SetInt("numCorrect",numCorrect);
					PlayerPrefs.SetInt("totalTime",totalTime);
					quizEndGUI.SetActive(true);
					gameObject.SetActive(false);
				}
				for(int i=0; i<4; i++)
				{
					mystyle[i].normal.background = normalTexture[i];
					mystyle[i].normal.textColor = Color.white;
				}
				isAnswered = false;
				startTime = Time.time;
				stopTimer = false;
				timeup = false;
			}
			
			
		}
	}
}

/*
 * Runs a timed 20-question multiple-choice quiz whose questions and options come from a database
 * read through dbAccess. Start opens the database for the running platform and uses getQuesNum to
 * pick 20 distinct question IDs for the stored category. It then loads each question's text,
 * correct option and four options into parallel lists. Update runs a countdown of about 30 seconds
 * per question, and OnGUI draws the question and four option buttons once both loading flags are
 * set. Clicks and time-ups both go through checkAnswer, which scores, colours the buttons, waits
 * two seconds, then advances or saves results to PlayerPrefs and shows quizEndGUI.
 */
using UnityEngine;
using System.Collections;
using System.Data;
using System.Collections.Generic;

[System.Serializable]
public class quizGUI : MonoBehaviour
{

	public string DatabaseName = "TestDBv2.sqdb";
	public string TableName = "TestTable";
	public string[] columnNames;
	public string[] columnValues;
	public GUISkin metalSkin;
	public Texture buttonNormal;
	public Texture buttonCorrect;
	public string[] question;
	public GUIStyle topLabel;
	public GUIStyle toplabelText1Style;
	public GUIStyle toplabelText2Style;
	public GUIStyle questionStyle;
	public Texture2D[] normalTexture = new Texture2D[4];
	public Texture2D[] correctTexture = new Texture2D[4];
	public Texture2D[] incorrectTexture = new Texture2D[4];
	public Texture2D[] noneTexture = new Texture2D[4];
	public Rect temprect;
	private Rect GUIRect;
	/// <summary>
	/// Index into quesArray, correctAnswer and opt1..opt4 for the question on screen; timerText
	/// shows it plus one.
	/// </summary>
	private int currQuestion;
	private string[,] answers;
	private int currAnswer;
	/// <summary>
	/// One entry per loaded question: the 1-based number (1..4) of the right option, parsed from
	/// column 3 and compared with the button id passed to checkAnswer.
	/// </summary>
	private ArrayList correctAnswer = new ArrayList();
	/// <summary>
	/// Set on entry to checkAnswer and cleared only after the two-second feedback, so further
	/// clicks in that window do nothing.
	/// </summary>
	private bool isAnswered;
	private bool isStarted;
	/// <summary>
	/// One style per option button, in button order; checkAnswer changes their backgrounds and text
	/// colours in place, so the feedback look stays until it resets them.
	/// </summary>
	public GUIStyle[] mystyle = new GUIStyle[4];
	private Color txtTransparent = new Color(0,0,0,0);
	private Color txtBlack = new Color(0,0,0,255);
	private GUIStyle windowStyle;
	public GUIStyle btnBackStyle;
	public string MainMenu;
	/// <summary>
	/// Whole seconds left on the current question, recomputed each Update; checkAnswer reads it for
	/// the time bonus and for totalTime.
	/// </summary>
	private int seconds = 30;
	private float startTime;
	private int score;
	private int[] quizQues;
	private ArrayList quesArray = new ArrayList();
	private ArrayList opt1 = new ArrayList();
	private ArrayList opt2 = new ArrayList();
	private ArrayList opt3 = new ArrayList();
	private ArrayList opt4 = new ArrayList();
	private int currQues;
	private string category;
	public dbAccess db;
	public Texture[] timerTextures = new Texture[29];
	public GUIStyle timerStyle;
	public bool stopTimer = false;
	public string timerText;
	private string error;
	public AudioSource ticking;
	public AudioSource correct;
	public AudioSource incorrect;
	public AudioSource click;

	public GameObject quizEndGUI;

	public int numCorrect;
	public int totalTime;

	/// <summary>
	/// Set only when a database file was opened; OnGUI draws nothing while it is false.
	/// </summary>
	private bool mIsDbLoaded;
	private bool mIsClassLoaded;

	public IEnumerator Start()
	{
		//begin the timer.
		startTime = Time.time;
		//hide the end gui.
		quizEndGUI.SetActive(false);
		

		//resize the current gui to fit the screen (because we will
		//use percentages instead of the absolute sizes for the buttons.
		
		guiTexture.transform.localScale = Vector3.zero;
		guiTexture.transform.position = Vector3.zero;
		guiTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		

		//open the database
		db = new dbAccess();
		// Each platform opens the file from a different folder; on any other platform no branch
		// runs and mIsDbLoaded stays false.
		if (Application.platform == RuntimePlatform.OSXEditor)
		{
			db.OpenDB(Application.dataPath + "/StreamingAssets/" +DatabaseName);
			mIsDbLoaded = true;
		}
		else if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.Android)
		{				
			loadDB loadDBScript;
			loadDBScript = (loadDB)GetComponent("loadDB");
			Debug.Log("[quizGUI] Wait for database to be loaded in AppData Folder.");
			// Polls the loadDB component once per frame and looks for the file in
			// persistentDataPath only after that component reports its flag as set.
			while(!loadDBScript.mIsDbLoaded)
			{
				Debug.Log("[quizGUI] mIsDbLoaded" + loadDBScript.mIsDbLoaded);
				yield return new WaitForEndOfFrame();
			}
			//Paths for andriod are a piece different
			Debug.Log("[quizGUI] Try to open DB for Android at path / " + Application.persistentDataPath + "/" + DatabaseName);
			if(!System.IO.File.Exists(Application.persistentDataPath + "/" + DatabaseName))
			{
				Debug.Log("[quizGUI] Database file not found!");
			}
			else
			{
				Debug.Log("[quizGUI] Database file found, open it.");
				db.OpenDB(Application.persistentDataPath + "/" + DatabaseName);
				mIsDbLoaded = true;
			}

		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(!System.IO.File.Exists(Application.dataPath + "/Raw/" +DatabaseName))
			{
				error = "Database file not found!";
			}
			else
			{
			db.OpenDB(Application.dataPath + "/Raw/" +DatabaseName);
			mIsDbLoaded = true;
			}
		}
		
		
		
		// With no stored category the quiz uses Algebra, which getQuesNum maps to IDs 1 to 20.
		category = PlayerPrefs.GetString("category");
		if (category == "")
		category = "Algebra";

		Debug.Log("Starting with category named : "+category);
		
		quizQues = getQuesNum();
		ArrayList answer = null;
		ArrayList ques = null;

		int i;
		// Both queries append in the same loop order, so when each returns one row, position k in
		// every list belongs to the k-th drawn ID.
		for (i=0; i<20; i++)
		{
			ques = db.ReadFullTable("questionTable", "*",
										"qID="+quizQues[i]+" AND qCategory=\""+category.Replace("\"", "\"\"")+"\"");
			foreach (ArrayList line1 in ques)
			{
				quesArray.Add(line1[2]);
				correctAnswer.Add(int.Parse(line1[3].ToString()));
			}
		
			answer = db.ReadFullTable("answerTable", "*",
									 "qID","=",quizQues[i].ToString());
			foreach (ArrayList line2 in answer)
			{
				opt1.Add(line2[0]);
				opt2.Add(line2[1]);
				opt3.Add(line2[2]);
				opt4.Add(line2[3]);
			}
		}
		
		// Sizes scale with screen height using integer division; at a height of 1280 the option
		// font is 1280/24 = 53.
		timerStyle.fontSize = Screen.height/40;
		btnBackStyle.fontSize = Screen.height/48;
		toplabelText1Style.fontSize = 7*Screen.height/160;
		toplabelText2Style.fontSize = 9*Screen.height/400;
		
		questionStyle.fontSize = 9*Screen.height/240;
		
		for(i=0; i<4; i++) mystyle[i].fontSize = Screen.height/24;
		
		questionStyle.padding.left = Screen.width/32;
		questionStyle.padding.top = 15*Screen.height/96;
		
		Vector2 offset1 = mystyle[1].contentOffset;
		offset1.y = Screen.height/80;
		mystyle[1].contentOffset = offset1;
		
		Vector2 offset3 = mystyle[3].contentOffset;
		offset3.y = Screen.height/80;
		mystyle[3].contentOffset = offset3;
		
		Vector2 backOffset = btnBackStyle.contentOffset;
		backOffset.x = -Screen.width/480;
		btnBackStyle.contentOffset = backOffset;
		backOffset = btnBackStyle.contentOffset;
		backOffset.y = Screen.height/160;
		btnBackStyle.contentOffset = backOffset;
		

		
		// The class-loaded flag is set one frame later, and Update and OnGUI skip all work until
		// then.
		yield return new WaitForEndOfFrame();
		mIsClassLoaded = true;
	}

	public void Update() 
	{
		if(mIsClassLoaded == false)return;
		if (stopTimer == false)
		{
			//start the timer
			float timer = 31-(Time.time - startTime);
			seconds = (int)(timer % 60);
		
			// At the exact start, seconds can be 31; the check keeps the index from going
			// negative.
			if(seconds < 31 && timerTextures[30 - seconds])
			{
			 	timerStyle.normal.background = (Texture2D)timerTextures[30 - seconds];
			}
			if (seconds <= 5) 
			{ 
				Debug.Log(seconds);
				if (!ticking.isPlaying)
					ticking.Play();
			}
			// checkAnswer sets stopTimer before its first yield, so this time-up fires once; the
			// id 10 never equals an option number 1 to 4.
			if (seconds == 1) 
			{
				ticking.Stop();
				StartCoroutine(checkAnswer(10, true));
			}
 
   		}

        timerText = "Frage:\n"+(currQuestion+1)+"/20\n"+"Punktestand:\n"+score;
        
        // Option texts longer than 25 characters get a smaller font on the fourth button.
        if (opt4[currQuestion].ToString().Length > 25)
        	mystyle[3].fontSize = Screen.height/40;
        else
        	mystyle[3].fontSize = Screen.height/24;
	}
	
	public void OnGUI() 
	{
		if(mIsClassLoaded == false)return;
		if(mIsDbLoaded == false)return;


		// All rectangles are fractions of the screen size, so the layout follows the resolution.
		GUI.Label(new Rect(-Screen.width/24,-Screen.height/20,13*Screen.width/12,7*Screen.height/40),GUIContent.none,topLabel);
		
		GUI.Label(new Rect(Screen.width/20,Screen.height/32,0,0), ("Mathe Quiz"), toplabelText1Style);
		GUI.Label(new Rect(Screen.width/20,Screen.height/12,0,0), (category), toplabelText2Style);
		
		if(error != "")
		{
			GUI.Label(new Rect(0,Screen.height/8,Screen.width,Screen.height/2), quesArray[currQuestion].ToString(),questionStyle);
		
			GUI.Label(new Rect(57*Screen.width/96,-Screen.height/23,11*Screen.width/24,11*Screen.width/24),timerText,timerStyle);	
			// Each option button passes its 1-based number, matching the values kept in
			// correctAnswer.
			if(GUI.Button(new Rect((Screen.width/24),27*Screen.height/80+ Screen.height/8 ,11*Screen.width/12,Screen.height/10), opt1[currQuestion].ToString(),mystyle[0]))
				StartCoroutine(checkAnswer(1, false));
			if(GUI.Button(new Rect(Screen.width/24,34*Screen.height/80+ Screen.height/8, 11*Screen.width/12, Screen.height/10), opt2[currQuestion].ToString(),mystyle[1]))
				StartCoroutine(checkAnswer(2, false));
		
			if(GUI.Button(new Rect(Screen.width/24,43*Screen.height/80+ Screen.height/8, 11*Screen.width/12, Screen.height/10), opt3[currQuestion].ToString(),mystyle[2]))
				StartCoroutine(checkAnswer(3, false));
		
			if(GUI.Button(new Rect(Screen.width/24,51*Screen.height/80+ Screen.height/8, 11*Screen.width/12, Screen.height/10), opt4[currQuestion].ToString(),mystyle[3]))
				StartCoroutine(checkAnswer(4, false));

			// Closes the database before loading the MainMenu scene.
			if(GUI.Button(new Rect(0,15*Screen.height/16, Screen.width/4.8f, Screen.height/16),MainMenu,btnBackStyle))
			{
				click.Play();
				db.CloseDB();
                Application.LoadLevel("MainMenu");
			}
		}
		else
			GUI.Label(new Rect(0,Screen.height/8,Screen.width,Screen.height/2), error,questionStyle);

    }
	

	/// <summary>
	/// Picks 20 distinct question IDs for the current category by drawing offsets without
	/// replacement from 0..numNum-1 and adding minNum. Because possibleNum[k-1] is k, an Arithmetik
	/// offset of 5 yields possibleNum[25] = 26. Every branch has numNum of at least 20, which the
	/// fixed 20 draws need.
	/// </summary>
	public int[] getQuesNum()
	{
		int minNum = 1;
		int maxNum = 20;
		int numNum = 20;

		if(category == "Arithmetik") 
		{
			minNum = 21;
			maxNum = 49;
			numNum = 29;
		}
		else if(category == "Funktionen und Statistik") 
		{
			minNum = 50;
			maxNum = 82;
			numNum = 33;
		}
		else if(category == "Geometrie") 
		{
			minNum = 83;
			maxNum = 117;
			numNum = 35;
		}
		
		
		List<int> possibleNum = new List<int>();
		List<int> quizNum = new List<int>();
		
		int j;
		for(j=1; j<119; j++) possibleNum.Add(j);
		for(j=0; j <numNum; j++) quizNum.Add(j);
		
		quizQues = new int[20];
		
		for(j=0; j<20; j++)
		{
			int index = Random.Range(0,quizNum.Count);
		
			quizQues[j]= possibleNum[(quizNum[index] + minNum)- 1];
			quizNum.RemoveAt(index);
		}
		
		return quizQues;	
	}
	
	/// <summary>
	/// Handles one answer per question: id is the clicked option 1 to 4, or 10 with timeup set when
	/// the countdown runs out. Correct clicks, wrong clicks and time-ups each show feedback, wait
	/// two seconds, then advance or end the quiz. Each then resets the shared styles, clears
	/// isAnswered and restarts the countdown.
	/// </summary>
	public IEnumerator checkAnswer(int id, bool timeup)
	{	
		if (isAnswered == false) 
		{
			stopTimer = true;
			// At 20 seconds or more left, timeTaken is seconds-20, so the bonus is 10 points per
			// second above 20. At 25 left it is 5*10=50; with 30 left it is 100. Below 20 left it
			// stays 0 and no bonus is given.
			int timeTaken = Mathf.Max(seconds - 20, 0);
			isAnswered = true;
			int i;
		
			if (id == (int)correctAnswer[currQuestion])
			{ 
				numCorrect++;
                // Adds the seconds used; a correct answer at 24 seconds left adds 31 - 24 = 7.
                totalTime += (31 - seconds);
			
				Debug.Log("Time this: " + seconds + "Total time: " + totalTime);
				correct.Play();
				for (i=0; i < 4; i++)
				{ 
					mystyle[i].normal.textColor = Color.gray;
					mystyle[i].normal.background = noneTexture[i];
				}
				// All buttons are greyed first, then only the chosen one is shown as correct.
				mystyle[id-1].normal.background = correctTexture[id-1];
				score+=100;
				
				// seconds tops out at 31, so this only drops the bonus when timeTaken reaches 11.
				if (timeTaken <= 10) 
					score += (timeTaken*10); 
				
				yield return new WaitForSeconds(2);
				// After the last question the results go to PlayerPrefs and quizEndGUI is shown;
				// the score key includes the category, so each category keeps its own.
				if(currQuestion < (quesArray.Count-1))
				{ 
					currQuestion+=1;
					Debug.Log(currQuestion);
					Debug.Log("Score:"+score);	
				}
				else
				{				
					PlayerPrefs.SetInt("score"+category, score);
					PlayerPrefs.SetInt("numCorrect", numCorrect);
					PlayerPrefs.SetInt("totalTime", totalTime);
					db.CloseDB();
					quizEndGUI.SetActive(true);
					gameObject.SetActive(false);
				}
					
				// Restores the normal look of all four buttons for the next question.
				for (i = 0; i < 4; i++)
				{ 
					mystyle[i].normal.background = normalTexture[i];
					mystyle[i].normal.textColor = Color.white;
				}
				
				
				
				isAnswered = false;
				
				
				stopTimer = false;
				startTime = Time.time;

			}
			else if(id != (int)correctAnswer[currQuestion] && timeup == false)
			{
                totalTime += (31 - seconds);
                Debug.Log("Time this: " + seconds + "Total time: " + totalTime);
				stopTimer = true;
				incorrect.Play();
				mystyle[id-1].normal.background = incorrectTexture[id-1];
				
				// Converts the stored 1-based answer to the 0-based style and texture index.
				mystyle[int.Parse(correctAnswer[currQuestion].ToString()) - 1].normal.background = 				correctTexture[int.Parse(correctAnswer[currQuestion].ToString()) - 1];
				
				yield return new WaitForSeconds(2);
				if(currQuestion < quesArray.Count-1)
				{ 
					currQuestion+=1;
					Debug.Log(currQuestion);
					
				}
				else
				{
					PlayerPrefs.SetInt("score"+category, score);
					PlayerPrefs.SetInt("numCorrect", numCorrect);
					PlayerPrefs.SetInt("totalTime", totalTime);
					db.CloseDB();
					quizEndGUI.SetActive(true);
					gameObject.SetActive(false);
				}
				for (i = 0; i < 4; i++) mystyle[i].normal.background = normalTexture[i];
				isAnswered = false;
				startTime = Time.time;
				stopTimer = false;
			}
			else
			{
			    // Reached for the time-up call from Update, where seconds is 1, so 30 seconds are
			    // added to totalTime.
			    if(timeup)
		     	{
		     	    totalTime += (31 - seconds);
                    Debug.Log("Time this: " + seconds + "Total time: " + totalTime);
		     	    Debug.Log("Timeup");
		     		// All buttons are greyed and only the right one is revealed, since no option
		     		// was chosen.
		     		for(i=0;i<4;i++)
					{
		     			mystyle[i].normal.textColor = Color.gray;
		     			mystyle[i].normal.background = noneTexture[i];
		     		}
					
		     		mystyle[int.Parse(correctAnswer[currQuestion].ToString()) - 1].normal.background = 				correctTexture[int.Parse(correctAnswer[currQuestion].ToString()) - 1];
		     		
		     		yield return new WaitForSeconds(2);
		     		if(currQuestion < quesArray.Count-1)
					{ 
						currQuestion+=1;
						Debug.Log(currQuestion);
						
					}
					else
					{	
						PlayerPrefs.SetInt("score"+category, score);
						PlayerPrefs.SetInt("numCorrect", numCorrect);
						PlayerPrefs.SetInt("totalTime", totalTime);
						db.CloseDB();
						quizEndGUI.SetActive(true);
						gameObject.SetActive(false);
					}
					
					for (i = 0; i < 4; i++)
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
}

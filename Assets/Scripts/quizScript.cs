/*
 * Runs a timed multiple-choice quiz. OnGUI shows a Start button, then a window with the current
 * question, four answer buttons and a countdown. checkAnswer reacts to a click or a timeout by
 * recolouring the four mystyle button styles. The right answer per question comes from
 * correctAnswer by index. After the last question the score is stored under "score" and the
 * "score" scene is loaded.
 */
using UnityEngine;
using System.Collections;

public class quizScript : MonoBehaviour {

	public string[] question;

	public Texture2D buttonNormal;

	public Texture2D buttonCorrect;

	public Texture2D buttonIncorrect;

	private Rect GUIRect;
	private int currQuestion = 0;
	private string[,] answers;

	private int currAnswer;

	private bool isAnswered;

	private bool isStarted = false;

	private GUIStyle windowStyle;

	private float startTime;
	private int score = 0;

	/// <summary>
	/// Index 0..3 of the correct button for each question, read with currQuestion.
	/// </summary>
	private int[] correctAnswer = {0,1,2,3,0};

	public GUIStyle[] mystyle = new GUIStyle[4];
	public GUISkin metalSkin;
	
	Color txtTransparent = new Color(0,0,0,0);
	Color txtBlack = new Color(0,0,0,255);

	/// <summary>
	/// Whole seconds left, recomputed each OnGUI call once started; GUIRectFunc shows it and
	/// checkAnswer derives the time bonus from it.
	/// </summary>
	int seconds = 20;


	void GUIRectFunc(int id){
		GUILayout.Label(question[currQuestion],GUILayout.Height(Screen.width/10));
		GUILayout.BeginVertical();

		if(GUILayout.Button(answers[currQuestion,0],mystyle[0],GUILayout.Width(Screen.width-2*GUI.skin.GetStyle("window").padding.left)))
		{
			StartCoroutine(checkAnswer(0,false));		
		}
		else if(GUILayout.Button(answers[currQuestion,1],mystyle[1],GUILayout.Width(Screen.width-2*GUI.skin.GetStyle("window").padding.left)))
		{
			StartCoroutine(checkAnswer(1,false));		
		}
		else if(GUILayout.Button(answers[currQuestion,2],mystyle[2],GUILayout.Width(Screen.width-2*GUI.skin.GetStyle("window").padding.left)))
		{
			StartCoroutine(checkAnswer(2,false));		
		}
		else if(GUILayout.Button(answers[currQuestion,3],mystyle[3],GUILayout.Width(Screen.width-2*GUI.skin.GetStyle("window").padding.left)))
		{
			StartCoroutine(checkAnswer(3,false));		
		}
		
		GUILayout.EndVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Timer:",GUILayout.Width(Screen.width/12));
		GUILayout.Label(seconds.ToString());
		GUILayout.EndHorizontal();
	}
	
	/// <summary>
	/// Coroutine that shows the result for 2 seconds, then moves on, resets all four styles and
	/// restarts the timer via startTime. The isAnswered flag makes calls during that pause return
	/// at once, which matters because OnGUI keeps calling it while seconds is 0.
	/// </summary>
	IEnumerator checkAnswer(int id, bool timeup){
		if(!isAnswered){
			// With seconds from 20 down to 0 this gives 20-10 = 10 right at the start, falling to 0
			// at 10 seconds left and staying there; the bonus is timeTaken*10.
			int timeTaken = Mathf.Max(seconds - 10, 0);
		
			isAnswered = true;
			Debug.Log(id);
			// The timeout call passes id 10, which is never used as an index because both answer
			// branches require timeup to be false.
			if(!timeup && id.Equals(correctAnswer[currQuestion])){
				Debug.Log("correct");
				// On a correct answer or a timeout only the correct button stays visible; the
				// other texts turn transparent and their backgrounds are removed.
				for(int i=0;i<4;i++){				
					mystyle[i].normal.textColor = txtTransparent;
					mystyle[i].normal.background = null;
					
				}
				mystyle[correctAnswer[currQuestion]].normal.background = buttonCorrect;
				mystyle[correctAnswer[currQuestion]].normal.textColor = txtBlack;
				
				yield return new WaitForSeconds(2);
					
				// Points are added after the pause but use timeTaken from before it: answering
				// with 15 seconds left gives 100 + 5*10 = 150.
				score += 100;
				if(timeTaken <= 10)
				{
					score += timeTaken*10;
				}
				if(currQuestion<question.Length-1){
					currQuestion++;
					Debug.Log(currQuestion);
					Debug.Log("Score:" + score);

				} else {
					Debug.Log("Complete");
					PlayerPrefs.SetInt("score", score);
					Application.LoadLevel("score");
				} 
				
				for(int i=0;i<4;i++){				
					mystyle[i].normal.textColor = txtBlack;
					mystyle[i].normal.background = buttonNormal;
					
				}
				isAnswered = false;
				startTime = Time.time;
			}else if(!timeup && !id.Equals(correctAnswer[currQuestion])){
				Debug.Log("Incorrect");
				// A wrong answer marks the chosen button as incorrect and the right one as
				// correct, leaving all texts visible.
				mystyle[id].normal.background = buttonIncorrect;				
				mystyle[correctAnswer[currQuestion]].normal.background = buttonCorrect;
				
				yield return new WaitForSeconds(2);
				
				if(currQuestion<question.Length-1){
					currQuestion+=1;
					Debug.Log(currQuestion);
				}else{
					Debug.Log("Complete");
					PlayerPrefs.SetInt("score", score);
					Application.LoadLevel("score");
				} 
				
				for(int i=0;i<4;i++){				
					mystyle[i].normal.textColor = txtBlack;
					mystyle[i].normal.background = buttonNormal;
					
				}
				isAnswered = false;
				startTime = Time.time;
				timeup = false;
			}else if(timeup){
				Debug.Log("Timeup");
				for(int i=0;i<4;i++){				
					mystyle[i].normal.textColor = txtTransparent;
					mystyle[i].normal.background = null;
					
				}
				mystyle[ correctAnswer[currQuestion] ].normal.background = buttonCorrect;
				mystyle[ correctAnswer[currQuestion] ].normal.textColor = txtBlack;
				
				yield return new WaitForSeconds(2);
				
				if(currQuestion<question.Length-1){
					currQuestion+=1;
					Debug.Log(currQuestion);
				}else{
					Debug.Log("Complete");
					PlayerPrefs.SetInt("score", score);
					Application.LoadLevel("score");
				} 
				
				for(int i=0;i<4;i++){				
					mystyle[i].normal.textColor = txtBlack;
					mystyle[i].normal.background = buttonNormal;
				}
				isAnswered = false;
				startTime = Time.time;
				timeup = false;
			}
		}
		
	}

	// Use this for initialization
	
	void Start(){
		GUIRect = new Rect(0,0,Screen.width, Screen.height);
		// Placeholder answers are "answer" + question index + button number; question 2, third
		// button gives "answer23".
		answers = new string[question.Length,4];
		for (int i=0; i < question.Length; i++)
			answers[i,0] = "answer"+i+"1";
		

		for (int i=0; i < question.Length ; i++)
			answers[i,1] = "answer"+i+"2";
		

		for (int i=0; i < question.Length; i++)
			answers[i,2] = "answer"+i+"3";
		

		for (int i=0; i < question.Length; i++)
			answers[i,3] = "answer"+i+"4";
		
	}
	// Update is called once per frame
	void Update ()
	 {		
		if(Input.GetKey (KeyCode.Escape))
		{
			// Escape clears the stored category and returns to category selection.
			PlayerPrefs.DeleteKey("category");
			Application.LoadLevel("selectCategory");
		}
	}
	
	void OnGUI(){
		GUI.skin = metalSkin;
		
		GUI.skin.GetStyle("button").fixedHeight = Screen.height/15;
		GUI.skin.GetStyle("label").fixedHeight = Screen.height/15;
		for (int i = 0; i < 4; i++)
			mystyle[i].fixedHeight = Screen.height/15;
		
		if(!isStarted){
				if(GUILayout.Button("Start",GUILayout.Width(Screen.width))){
					isStarted = true;
					startTime = Time.time;
				}
		}else{
			windowStyle = GUI.skin.GetStyle("window");
       	    GUIRect = GUI.Window(0, GUIRect, GUIRectFunc, PlayerPrefs.GetString("category"), GUI.skin.GetStyle("window"));
			
			// Starting from 21 makes the display read 20 for most of the first second: half a
			// second in gives (int)20.5 = 20.
			float countDown = 21 - (Time.time - startTime);

            seconds = (int)countDown % 60;

			if(seconds <= 5){
				Debug.Log(seconds);
				if(!audio.isPlaying)
					audio.Play();
			}
			if(seconds == 0){
				audio.Stop();
				StartCoroutine(checkAnswer(10,true));
			}
		}
	}
}

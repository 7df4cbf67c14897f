/*
 * Shows a 200 by 200 scroll view over a 300 by 300 box, followed by four repeat buttons. Each held
 * button shifts the scroll position by one unit per call, and left and up stop at zero.
 */
using UnityEngine;

public class scrollbardbehavior : MonoBehaviour {

Vector2 position;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnGUI(){
	
      position = GUILayout.BeginScrollView (position,false,false, new GUIStyle(),new GUIStyle(), GUILayout.Width (200), GUILayout.Height (200));       GUILayout.Box ("Hey", GUILayout.Width (300), GUILayout.Height (300));      GUILayout.EndScrollView ();       position=GUILayout.RepeatButton("<")&&position.x>0?new Vector2(position.x-1,position.y):position;			position=GUILayout.RepeatButton(">")?new Vector2(position.x+1,position.y):position;			position=GUILayout.RepeatButton("^")&&position.y>0?new Vector2(position.x,position.y-1):position;			position=GUILayout.RepeatButton("v")?new Vector2(position.x,position.y+1):position;
	
	}
}

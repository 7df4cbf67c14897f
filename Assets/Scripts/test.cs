using UnityEngine;

public class test : MonoBehaviour {
	
	Vector2 scrollPosition = Vector2.zero;
	public GUIStyle mystyle;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// A full-screen label drawn with absolute GUI inside a layout scroll view, which adds no
	/// layout content.
	/// </summary>
	void OnGUI(){
		scrollPosition= GUILayout.BeginScrollView(scrollPosition, GUIStyle.none);
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),GUIContent.none,mystyle);
		GUILayout.EndScrollView();
	
	}
}

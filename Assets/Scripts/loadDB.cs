using UnityEngine;
using System.IO;

/// <summary>
/// Copies the quiz database from the app's StreamingAssets into persistentDataPath, where quizGUI
/// opens it, and then sets mIsDbLoaded.
/// </summary>
public class loadDB : MonoBehaviour
{
	public string DatabaseName = "TestDBv2.sqdb";
	public bool mIsDbLoaded;

	void Start()
	{
		File.Copy(Application.streamingAssetsPath + "/" + DatabaseName, Application.persistentDataPath + "/" + DatabaseName, true);
		Debug.Log("[loadDB] Database copied to " + Application.persistentDataPath);
		mIsDbLoaded = true;
	}
}

// Stand-in for the AR SDK (QCAR): its runtime helpers, doing the real path string work.
public static class QCARRuntimeUtilities
{
	/// <summary>The AR camera is always on in this build.</summary>
	public static bool IsQCAREnabled() { return true; }

	/// <summary>The file name of a path: what follows its last slash.</summary>
	public static string StripFileNameFromPath(string fullPath)
	{
		return fullPath.Substring(fullPath.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
	}

	/// <summary>The file extension of a path, without its dot; "" when there is none.</summary>
	public static string StripExtensionFromPath(string fullPath)
	{
		string name = StripFileNameFromPath(fullPath);
		int dot = name.LastIndexOf('.');
		return dot < 0 ? "" : name.Substring(dot + 1);
	}
}

// Stand-in for UnityScript's dynamic array (UnityScript.Lang.Array), with what quizGUI_orig calls.
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		public int length { get { return Count; } }
	}
}

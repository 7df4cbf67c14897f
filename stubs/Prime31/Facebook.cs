// Stand-in for the Prime31 Facebook plug-in for Android (a sign-in service): it grants what is asked
// and raises FacebookManager's events on a later frame, as the Android plug-in does, never inside
// the call that causes them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public enum FacebookSessionDefaultAudience { None, OnlyMe, Friends, Everyone }

	public class P31RestKit
	{
		public bool debugRequests;
	}

	public class Facebook : P31RestKit
	{
		public static readonly Facebook instance = new Facebook();
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			IDictionary dict = obj as IDictionary;
			IEnumerable list = obj as IEnumerable;
			if (dict != null) foreach (DictionaryEntry e in dict) Debug.Log(e.Key + ": " + e.Value);
			else if (list != null && !(obj is string)) foreach (object o in list) Debug.Log(o);
			else Debug.Log(obj);
		}
	}

	/// <summary>Carries the plug-in's events: those raised by a call go out in a later frame's Update.</summary>
	public class FacebookManager : MonoBehaviour
	{
		public static event Action sessionOpenedEvent;
		public static event Action reauthorizationSucceededEvent;
		/// <summary>
		/// Never raised in this stub: every reauthorization succeeds, whereas the plug-in raises
		/// this when one fails.
		/// </summary>
		public static event Action<string> reauthorizationFailedEvent;
		public static event Action<string> dialogCompletedWithUrlEvent;
		/// <summary>
		/// Never raised in this stub, since no graph request is made.
		/// </summary>
		public static event Action<object> graphRequestCompletedEvent;

		static readonly Queue<Action> pending = new Queue<Action>();

		internal static void Later(Action raise) { pending.Enqueue(raise); }
		internal static void SessionOpened() { Later(() => { if (sessionOpenedEvent != null) sessionOpenedEvent(); }); }
		internal static void Reauthorized() { Later(() => { if (reauthorizationSucceededEvent != null) reauthorizationSucceededEvent(); }); }
		internal static void DialogCompleted(string url) { Later(() => { if (dialogCompletedWithUrlEvent != null) dialogCompletedWithUrlEvent(url); }); }

		void Update()
		{
			int count = pending.Count;
			for (int i = 0; i < count; i++) pending.Dequeue()();
		}
	}

	public static class FacebookAndroid
	{
		static bool sessionOpen;
		static readonly List<object> permissions = new List<object>();

		public static void init(bool printDebugOutput)
		{
			if (!UnityEngine.Object.FindObjectOfType<FacebookManager>())
				new GameObject("FacebookManager").AddComponent<FacebookManager>();
		}

		public static bool isSessionValid() { return sessionOpen; }
		public static List<object> getSessionPermissions() { return new List<object>(permissions); }

		/// <summary>
		/// Succeeds at once with no sign-in step, unlike the plug-in, which shows Facebook's login
		/// that the user can cancel.
		/// </summary>
		public static void loginWithReadPermissions(string[] readPermissions)
		{
			Debug.Log("[Facebook] login with " + string.Join(", ", readPermissions));
			sessionOpen = true;
			Grant(readPermissions);
			FacebookManager.SessionOpened();
		}

		public static void reauthorizeWithPublishPermissions(string[] publishPermissions, FacebookSessionDefaultAudience audience)
		{
			Debug.Log("[Facebook] reauthorize with " + string.Join(", ", publishPermissions) + " for " + audience);
			Grant(publishPermissions);
			FacebookManager.Reauthorized();
		}

		public static void showDialog(string dialogType, Dictionary<string, string> parameters)
		{
			Debug.Log("[Facebook] " + dialogType + ":");
			foreach (KeyValuePair<string, string> p in parameters) Debug.Log("  " + p.Key + ": " + p.Value);
			FacebookManager.DialogCompleted("fbconnect://success?post_id=" + Math.Abs(parameters.GetHashCode()));
		}

		static void Grant(string[] asked)
		{
			foreach (string p in asked.Where(p => !permissions.Contains(p))) permissions.Add(p);
		}
	}
}

// Stand-in for the Unity 4 player loop: scenes, Awake/Start/Update/OnGUI, coroutines and level loads.
// The host registers the scene builders and drives one Frame() at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>The scenes in the build, by name: each builder creates that scene's objects.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		/// <summary>
		/// Each Frame advances Time.time by this fixed 1/30 s, whereas Unity's frame time follows
		/// the real clock.
		/// </summary>
		public const float FrameTime = 1f / 30f;
		public static bool QuitRequested;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static bool building;
		internal static string pendingLevel;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public float until;
		}

		/// <summary>Destroys the current scene and builds the named one; Awake runs once it is built.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
			objects.Clear();
			routines.Clear();
			Application.loadedLevelName = name;
			Console.WriteLine("scene: " + name);
			building = true;
			try { Scenes[name](); }
			finally { building = false; }
			foreach (GameObject go in objects.ToArray()) Awaken(go);
		}

		internal static void Awaken(GameObject go)
		{
			if (building || !go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
			{
				if (b.awoken || b.destroyed) continue;
				b.awoken = true;
				Send(b, "Awake");
			}
			foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
		}

		static bool Live(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

		static MonoBehaviour[] Behaviours()
		{
			return objects.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		static object Send(MonoBehaviour b, string message)
		{
			for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m == null) continue;
				try { return m.Invoke(b, null); }
				catch (TargetInvocationException e) { Report(e.InnerException); }
				return null;
			}
			return null;
		}

		static void Report(Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
			Console.WriteLine(e.StackTrace);
		}

		/// <summary>One frame: Start, Update, coroutines, the OnGUI pass, end-of-frame coroutines, then
		/// a pending level load.</summary>
		public static void Frame()
		{
			Time.time += FrameTime;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started || !Live(b) || !b.enabled) continue;
				b.started = true;
				IEnumerator routine = Send(b, "Start") as IEnumerator;
				if (routine != null) b.StartCoroutine(routine);
			}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b) && b.enabled) Send(b, "Update");
			foreach (Animation a in objects.ToArray().SelectMany(go => go.components.OfType<Animation>()).ToArray())
				if (a.gameObject.activeInHierarchy && a.enabled) a.Advance(FrameTime);
			RunRoutines(false);
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b) && b.enabled) Send(b, "OnGUI");
			RunRoutines(true);
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadScene(level);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
			// The returned Coroutine carries nothing, so a routine that yields it resumes on the
			// next frame here. Unity waits until the started coroutine has finished.
			return new Coroutine();
		}

		/// <summary>Runs the routine to its next yield; false once it has ended.</summary>
		static bool Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e) { Report(e); return false; }
			r.wait = r.body.Current;
			WaitForSeconds seconds = r.wait as WaitForSeconds;
			if (seconds != null) r.until = Time.time + seconds.seconds;
			return true;
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!routines.Contains(r)) continue;
				if (!Live(r.owner)) { routines.Remove(r); continue; }
				if ((r.wait is WaitForEndOfFrame) != endOfFrame) continue;
				if (r.wait is WaitForSeconds && Time.time < r.until) continue;
				if (!Step(r)) routines.Remove(r);
			}
		}
	}
}

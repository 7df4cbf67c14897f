// Stand-in for the Unity 4 engine: objects, game objects, components and the serializer's defaults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string mName = "";
		internal bool destroyed;
		public virtual string name { get { return mName; } set { mName = value; } }

		static bool Dead(Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public static bool operator ==(Object a, Object b) { return Dead(a) && Dead(b) || ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Destruction takes effect at once in this stub: children go first, then the object leaves
		/// the scene list. Unity defers Destroy until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (Dead(obj)) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
				foreach (Component c in go.components.ToArray()) c.destroyed = true;
				go.components.Clear();
				Player.objects.Remove(go);
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			}
			else if (obj is Component)
			{
				Component c = (Component)obj;
				c.gameObject.components.Remove(c);
				// Printing this line is the stub's own, so a run shows each removed component.
				// Unity prints nothing on Destroy.
				Console.WriteLine("destroyed " + c.GetType().Name + " of " + c.name);
			}
			obj.destroyed = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<object> found = new List<object>();
			foreach (GameObject go in Player.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				found.AddRange(go.components.Where(c => type.IsInstanceOfType(c)));
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			Object[] all = FindObjectsOfType(typeof(T));
			return all.Length > 0 ? (T)all[0] : null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform mTransform;
		bool mActiveSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			mTransform = new Transform();
			mTransform.gameObject = this;
			components.Add(mTransform);
			Player.objects.Add(this);
		}

		public Transform transform { get { return mTransform; } }
		public bool activeInHierarchy { get { return mActiveSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>A change is printed, so a player sees what shows and hides.</summary>
		public void SetActive(bool value)
		{
			if (value != mActiveSelf) Console.WriteLine(name + ": " + (value ? "active" : "inactive"));
			mActiveSelf = value;
			if (value) Player.Awaken(this);
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
			SetActive(state);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			Serializer.SetDefaults(c);
			components.Add(c);
			Player.Awaken(this);
			return c;
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public static GameObject Find(string name)
		{
			return Player.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		/// <summary>This object's and its active children's components of type T, as Unity's default.</summary>
		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> list = new List<T>();
			Collect(transform, list);
			return list.ToArray();
		}
		static void Collect<T>(Transform t, List<T> list) where T : class
		{
			if (!t.gameObject.activeInHierarchy) return;
			list.AddRange(t.gameObject.components.OfType<T>());
			foreach (Transform child in t.children) Collect(child, list);
		}
		public T GetComponentInChildren<T>() where T : class { return GetComponentsInChildren<T>().FirstOrDefault(); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform mParent;
		public Vector3 position, localScale;

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if (mParent != null) mParent.children.Remove(this);
				mParent = value;
				if (value != null) value.children.Add(this);
			}
		}
		/// <summary>
		/// Only a direct child with exactly this name is found in this stub. Unity's lookup also
		/// follows a slash-separated path to deeper children.
		/// </summary>
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class Coroutine : YieldInstruction { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Player.StartCoroutine(this, routine); }
	}

	/// <summary>What Unity's serializer gives a new component: styles named after their fields, "" for
	/// strings and empty arrays where the field held null.</summary>
	static class Serializer
	{
		public static void SetDefaults(Component c)
		{
			for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					object value = f.GetValue(c);
					if (f.FieldType == typeof(GUIStyle) && value == null)
						f.SetValue(c, new GUIStyle { name = f.Name });
					else if (f.FieldType == typeof(string) && value == null)
						f.SetValue(c, "");
					else if (f.FieldType.IsArray && value == null)
						f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType == typeof(GUIStyle[]))
					{
						GUIStyle[] styles = (GUIStyle[])f.GetValue(c);
						for (int i = 0; i < styles.Length; i++)
							if (styles[i] == null) styles[i] = new GUIStyle { name = f.Name + "[" + i + "]" };
					}
				}
			}
		}
	}
}

// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour): not
// Unity's code, only the members that the game's scripts call, written from those calls. Host.cs runs it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nNextId;
		[NonSerialized] internal readonly int nId = ++nNextId;
		[NonSerialized] internal bool bDestroyed;
		[NonSerialized] string sName;

		public virtual string name { get { return sName; } set { sName = value; } }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		/// <summary>
		/// As in Unity, a destroyed object equals null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool bANull = a is null || a.bDestroyed, bBNull = b is null || b.bDestroyed;
			return bANull || bBNull ? bANull && bBNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return nId; }

		/// <summary>
		/// Clones the whole hierarchy under parent; references inside it point at the clone's parts.
		/// </summary>
		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)(Object)Host.Clone((GameObject)(Object)original, parent);
		}

		/// <summary>
		/// Destroys the object at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) { Host.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target) { Host.Keep(target); }

		public static T FindObjectOfType<T>() where T : Object
		{
			List<T> cFound = Host.ActiveComponents<T>();
			return cFound.Count > 0 ? cFound[0] : null;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		[NonSerialized] internal readonly List<Component> cComponents = new List<Component>();
		[NonSerialized] bool bActive = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.cRoots.Add(this);
		}

		public Transform transform { get { return (Transform)cComponents[0]; } }
		public bool activeSelf { get { return bActive; } }
		public bool activeInHierarchy { get { return bActive && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool bWas = activeInHierarchy;
			bActive = value;
			if (!bWas && activeInHierarchy) Host.AwakeTree(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in cComponents)
			{
				if (c is T) return (T)(object)c;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			cComponents.Add(c);
			if (c is MonoBehaviour && activeInHierarchy) Host.AwakeTree(this);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Scripts: Host finds their messages (Awake, Start, Update, LateUpdate, OnDestroy, OnTriggerEnter...) by
	/// name, private ones and a base class's too.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool bAwoken;
		[NonSerialized] internal bool bStarted;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

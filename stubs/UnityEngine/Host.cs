// Stand-in for the Unity player's loop: not Unity's API but the host's side of the engine stand-in. It holds
// the build list of scenes, loads them, runs a frame (Start, Update, animation, LateUpdate, trigger contact,
// destruction, scene load), takes the player's input and keeps the objects that the host prints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> cRoots = new List<GameObject>();
		internal static readonly List<Tuple<string, Action>> cScenes = new List<Tuple<string, Action>>();
		internal static int nPending = -1;

		static readonly HashSet<GameObject> cKept = new HashSet<GameObject>();
		static readonly List<Object> cDoomed = new List<Object>();
		static readonly HashSet<long> cContacts = new HashSet<long>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> cMethods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		static bool bBuilding;

		public static string sScene { get; private set; }
		public static bool bQuitting { get; internal set; }

		/// <summary>
		/// What the scripts threw: Unity logs it and goes on, and so does this.
		/// </summary>
		public static readonly List<Exception> cErrors = new List<Exception>();

		public static IList<GameObject> Roots { get { return cRoots.AsReadOnly(); } }

		/// <summary>
		/// Drops everything, takes the build list (name, builder) and loads its first scene.
		/// </summary>
		public static void Start(params Tuple<string, Action>[] scenes)
		{
			foreach (GameObject go in cRoots.ToArray()) DestroyNow(go);
			cRoots.Clear();
			cKept.Clear();
			cContacts.Clear();
			cErrors.Clear();
			cScenes.Clear();
			cScenes.AddRange(scenes);
			bQuitting = false;
			Time.timeScale = 1f;
			Time.time = 0f;
			Input.bHeld = Input.bDown = Input.bUp = false;
			Input.cKeys.Clear();
			Load(0);
		}

		/// <summary>
		/// Takes an object out of the scene: an asset that Instantiate copies and that never runs.
		/// </summary>
		public static GameObject Prefab(GameObject go)
		{
			cRoots.Remove(go);
			return go;
		}

		/// <summary>
		/// The mouse (or touch) for the next frame: held or not, and where, in pixels from the bottom left.
		/// </summary>
		public static void Mouse(bool bHeld, Vector3 position)
		{
			Input.bDown = bHeld && !Input.bHeld;
			Input.bUp = !bHeld && Input.bHeld;
			Input.bHeld = bHeld;
			Input.mousePosition = position;
		}

		/// <summary>
		/// A key pressed during the next frame.
		/// </summary>
		public static void Key(KeyCode key) { Input.cKeys.Add(key); }

		/// <summary>
		/// One frame of dt seconds. uiEvents runs before the scripts' Update, as the UI's click dispatch does.
		/// </summary>
		public static void Frame(float dt, Action uiEvents = null)
		{
			Time.unscaledDeltaTime = dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;

			List<MonoBehaviour> cAll = ActiveComponents<MonoBehaviour>();
			foreach (MonoBehaviour b in cAll)
			{
				if (Runs(b) && !b.bStarted)
				{
					b.bStarted = true;
					Send(b, "Start", null);
				}
			}
			if (uiEvents != null) Invoke(uiEvents);
			foreach (MonoBehaviour b in cAll)
			{
				if (Runs(b) && b.bStarted) Send(b, "Update", null);
			}
			foreach (Animation a in ActiveComponents<Animation>())
			{
				if (a.enabled && a.gameObject.activeInHierarchy) a.Advance(Time.deltaTime);
			}
			foreach (MonoBehaviour b in ActiveComponents<MonoBehaviour>())
			{
				if (Runs(b) && b.bStarted) Send(b, "LateUpdate", null);
			}
			Triggers();
			Flush();

			Input.bDown = Input.bUp = false;
			Input.cKeys.Clear();
			if (nPending >= 0 && !bQuitting) Load(nPending);
		}

		static bool Runs(MonoBehaviour b) { return !b.bDestroyed && b.enabled && b.gameObject.activeInHierarchy; }

		/// <summary>
		/// Objects active in the hierarchy, parents before children, in the order they were made.
		/// </summary>
		static List<GameObject> Active()
		{
			List<GameObject> cList = new List<GameObject>();
			foreach (GameObject go in cRoots.ToArray()) AddActive(go, cList);
			return cList;
		}

		static void AddActive(GameObject go, List<GameObject> cList)
		{
			if (!go.activeSelf || go.bDestroyed) return;
			cList.Add(go);
			for (int i = 0; i < go.transform.childCount; i++) AddActive(go.transform.GetChild(i).gameObject, cList);
		}

		/// <summary>
		/// The components of type T on the objects active in the hierarchy, in Active's order.
		/// </summary>
		internal static List<T> ActiveComponents<T>()
		{
			List<T> cList = new List<T>();
			foreach (GameObject go in Active())
			{
				foreach (Component c in go.cComponents)
				{
					if (c is T) cList.Add((T)(object)c);
				}
			}
			return cList;
		}

		static void Load(int index)
		{
			nPending = -1;
			foreach (GameObject go in cRoots.ToArray())
			{
				if (!cKept.Contains(go)) DestroyNow(go);
			}
			sScene = cScenes[index].Item1;
			bBuilding = true;
			try
			{
				cScenes[index].Item2();
			}
			finally
			{
				bBuilding = false;
			}
			foreach (GameObject go in cRoots.ToArray()) AwakeTree(go);
			Flush();
		}

		/// <summary>
		/// Awake, once, for the scripts under go that are active in the hierarchy; not while a scene is built.
		/// </summary>
		internal static void AwakeTree(GameObject go)
		{
			if (bBuilding || go.bDestroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.cComponents.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (!(b is null) && !b.bAwoken && !b.bDestroyed)
				{
					b.bAwoken = true;
					Send(b, "Awake", null);
				}
			}
			for (int i = 0; i < go.transform.childCount; i++) AwakeTree(go.transform.GetChild(i).gameObject);
		}

		internal static void Keep(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			while (!(go.transform.parent is null)) go = go.transform.parent.gameObject;
			cKept.Add(go);
		}

		internal static void Destroy(Object obj)
		{
			if (!(obj is null) && !cDoomed.Contains(obj)) cDoomed.Add(obj);
		}

		static void Flush()
		{
			while (cDoomed.Count > 0)
			{
				Object o = cDoomed[0];
				cDoomed.RemoveAt(0);
				if (o.bDestroyed) continue;
				if (o is GameObject) DestroyNow((GameObject)o);
				else
				{
					Component c = (Component)o;
					c.gameObject.cComponents.Remove(c);
					Gone(c);
				}
			}
		}

		static void DestroyNow(GameObject go)
		{
			if (go.bDestroyed) return;
			go.transform.parent = null;
			cRoots.Remove(go);
			cKept.Remove(go);
			Bury(go);
		}

		static void Bury(GameObject go)
		{
			go.bDestroyed = true;
			foreach (Component c in go.cComponents.ToArray()) Gone(c);
			for (int i = 0; i < go.transform.childCount; i++) Bury(go.transform.GetChild(i).gameObject);
		}

		static void Gone(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (!(b is null) && b.bAwoken && !b.bDestroyed) Send(b, "OnDestroy", null);
			c.bDestroyed = true;
		}

		/// <summary>
		/// Copies original's hierarchy under parent. Public fields of the scripts are copied, and the
		/// engine's own state; references to parts of original point at the copy's parts.
		/// </summary>
		internal static GameObject Clone(GameObject original, Transform parent)
		{
			Dictionary<Object, Object> cMap = new Dictionary<Object, Object>();
			bool bWas = bBuilding;
			bBuilding = true;
			GameObject copy = CopyTree(original, parent, cMap, original.name + "(Clone)");
			foreach (KeyValuePair<Object, Object> kv in cMap)
			{
				if (kv.Key is Component) CopyFields((Component)kv.Key, (Component)kv.Value, cMap);
			}
			bBuilding = bWas;
			AwakeTree(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> cMap, string name)
		{
			GameObject go = new GameObject(name);
			go.tag = src.tag;
			go.SetActive(src.activeSelf);
			go.transform.parent = parent;
			cMap[src] = go;
			foreach (Component c in src.cComponents)
			{
				cMap[c] = c is Transform ? go.transform : go.AddComponent(c.GetType());
			}
			for (int i = 0; i < src.transform.childCount; i++)
			{
				GameObject child = src.transform.GetChild(i).gameObject;
				CopyTree(child, go.transform, cMap, child.name);
			}
			return go;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> cMap)
		{
			Assembly cEngine = typeof(Object).Assembly;
			for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly || (!f.IsPublic && t.Assembly != cEngine)) continue;
					f.SetValue(dst, Map(f.GetValue(src), cMap));
				}
			}
		}

		static object Map(object value, Dictionary<Object, Object> cMap)
		{
			Object o = value as Object;
			Object mapped;
			if (!(o is null)) return cMap.TryGetValue(o, out mapped) ? mapped : o;
			Array a = value as Array;
			if (!(a is null))
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Map(copy.GetValue(i), cMap), i);
				return copy;
			}
			IList l = value as IList;
			if (!(l is null) && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object e in l) copy.Add(Map(e, cMap));
				return copy;
			}
			return value;
		}

		/// <summary>
		/// When two enabled colliders on active objects begin to overlap, OnTriggerEnter(other) goes to the
		/// scripts of both objects.
		/// </summary>
		static void Triggers()
		{
			List<BoxCollider> cBoxes = ActiveComponents<BoxCollider>().FindAll(b => b.enabled);
			HashSet<long> cNow = new HashSet<long>();
			for (int i = 0; i < cBoxes.Count; i++)
			{
				for (int j = i + 1; j < cBoxes.Count; j++)
				{
					BoxCollider a = cBoxes[i], b = cBoxes[j];
					if (!Overlap(a, b)) continue;
					long nKey = Math.Min(a.nId, b.nId) * (long)int.MaxValue + Math.Max(a.nId, b.nId);
					cNow.Add(nKey);
					if (cContacts.Contains(nKey)) continue;
					SendAll(a.gameObject, "OnTriggerEnter", b);
					SendAll(b.gameObject, "OnTriggerEnter", a);
				}
			}
			cContacts.Clear();
			cContacts.UnionWith(cNow);
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 ca = a.transform.position, cb = b.transform.position;
			Vector3 ha = Vector3.Scale(a.size, Scale(a.transform)) * 0.5f, hb = Vector3.Scale(b.size, Scale(b.transform)) * 0.5f;
			return Math.Abs(ca.x - cb.x) < ha.x + hb.x && Math.Abs(ca.y - cb.y) < ha.y + hb.y && Math.Abs(ca.z - cb.z) < ha.z + hb.z;
		}

		static Vector3 Scale(Transform t)
		{
			Vector3 s = t.parent is null ? Vector3.one : Scale(t.parent);
			return new Vector3(Math.Abs(s.x * t.localScale.x), Math.Abs(s.y * t.localScale.y), Math.Abs(s.z * t.localScale.z));
		}

		/// <summary>
		/// Calls the named method on every script of go that has it.
		/// </summary>
		internal static void SendMessage(GameObject go, string method) { SendAll(go, method, null); }

		static void SendAll(GameObject go, string method, object arg)
		{
			foreach (Component c in go.cComponents.ToArray())
			{
				if (c is MonoBehaviour && !c.bDestroyed) Send((MonoBehaviour)c, method, arg);
			}
		}

		/// <summary>
		/// Finds a message by name on the script's class or a base class, public or not.
		/// </summary>
		static void Send(MonoBehaviour b, string method, object arg)
		{
			Tuple<Type, string> cKey = Tuple.Create(b.GetType(), method);
			MethodInfo m;
			if (!cMethods.TryGetValue(cKey, out m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo k in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (k.Name == method && k.GetParameters().Length <= 1) { m = k; break; }
					}
				}
				cMethods[cKey] = m;
			}
			if (m == null) return;
			object[] cArgs = m.GetParameters().Length == 0 ? null : new object[] { arg };
			Invoke(() => m.Invoke(b, cArgs));
		}

		static void Invoke(Action call)
		{
			try
			{
				call();
			}
			catch (Exception e)
			{
				Exception cInner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				cErrors.Add(cInner);
				Console.Error.WriteLine(cInner);
			}
		}
	}
}

// STAND-IN: a plain stand-in for the Unity engine, not a rebuild of it. It holds the members that
// the scripts use and the calls (class Engine) by which the host plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		readonly int id = ++lastId;
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		public int GetInstanceID() { return id; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull == bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		public static void Destroy(Object o) { Engine.toDestroy.Add(o); }
		/// <summary>
		/// Unlike Unity, which accepts a component here and keeps its GameObject, this stub casts
		/// the argument to GameObject, so passing a component throws.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { Engine.kept.Add((GameObject)o); }

		/// <summary>Clones an object with its scripts and children, as "name(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject clone = Engine.Clone(source, null, map);
			clone.name = source.name + "(Clone)";
			// Only public instance fields are copied to the clone, unlike Unity, which also copies
			// private fields marked for serialization.
			foreach (var pair in map)
				if (pair.Key is Component from)
					foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
						if (f.DeclaringType != typeof(Component) && f.DeclaringType != typeof(Object))
						{
							object v = f.GetValue(from);
							f.SetValue(pair.Value, v is Object o && map.ContainsKey(o) ? map[o] : v);
						}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Wake(clone);
			return original is Component ? clone.GetComponent(original.GetType()) : clone;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelfValue = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle());
			components.Add(c);
			Engine.Wake(this);
			return c;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public bool activeSelf { get { return activeSelfValue; } }
		public bool active { get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.active); } }
		public void SetActive(bool value)
		{
			activeSelfValue = value;
			if (value) Engine.Wake(this);
		}
		public void SetActiveRecursively(bool value)
		{
			foreach (Transform child in transform) child.gameObject.SetActiveRecursively(value);
			SetActive(value);
		}

		/// <summary>
		/// The name is compared whole, unlike Unity, which also accepts a slash-separated path.
		/// </summary>
		public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(g => g.name == name && g.active); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(g => g.tag == tag && g.active).ToArray(); }

		/// <summary>Calls the method of that name on each script; none found writes one error line.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!active) return;
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= Engine.Call(c, methodName, value);
			if (!received) Console.Error.WriteLine("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentValue;
		/// <summary>
		/// Position is a plain field here, so a child does not move with its parent, unlike Unity,
		/// where it is the world position computed from the parents.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentValue; }
			set { parentValue?.children.Remove(this); parentValue = value; value?.children.Add(this); }
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		/// <summary>
		/// Only direct children are searched, by whole name, unlike Unity, which also accepts a
		/// slash-separated path.
		/// </summary>
		public Transform Find(string name) { return children.FirstOrDefault(t => t.name == name); }
		public Transform FindChild(string name) { return Find(name); }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		/// <summary>Turns by Euler angles in degrees about the world axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			// The relativeTo argument is ignored, so every turn is about the world axes, unlike
			// Unity, where Space.Self turns about the object's own axes.
			rotation = Quaternion.Euler(xAngle, yAngle, zAngle) * rotation;
		}
	}

	/// <summary>The host's side: frames, clicks, levels, and a clean slate between tests.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float wait)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static readonly Dictionary<int, (string name, Action build)> levels = new Dictionary<int, (string, Action)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static bool building;
		internal static int levelToLoad = -1;

		public static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed).ToList(); }

		public static void SetLevel(int level, string name, Action build) { levels[level] = (name, build); }

		/// <summary>Loads a level at once: objects not kept go, and the level's builder runs.</summary>
		public static void Load(int level)
		{
			foreach (GameObject g in Live())
				if (!kept.Contains(Root(g))) DestroyNow(g);
			objects.RemoveAll(g => g.destroyed);
			Application.loadedLevel = level;
			Application.loadedLevelName = levels[level].name;
			building = true;
			levels[level].build();
			building = false;
			foreach (GameObject g in Live()) Wake(g);
		}

		public static void Clear()
		{
			objects.Clear(); kept.Clear(); toDestroy.Clear(); routines.Clear(); levels.Clear();
			PlayerPrefs.prefs.Clear();
			Input.Clear();
			GUI.Clear();
			Application.Clear();
			Time.deltaTime = 0.02f;
			Random.generator = new System.Random(1);
			levelToLoad = -1;
		}

		public static void Step()
		{
			foreach (GameObject g in Live()) Wake(g);
			foreach (MonoBehaviour b in Scripts())
				if (!b.started) { b.started = true; Call(b, "Start", null); }
			// Each phase runs once per step, with FixedUpdate after Update, unlike Unity, which
			// runs FixedUpdate before Update and at its own fixed rate.
			foreach (string phase in new[] { "Update", "FixedUpdate", "OnGUI" })
			{
				if (phase == "OnGUI") GUI.drawn.Clear();
				foreach (MonoBehaviour b in Scripts())
					if (b.gameObject.active && !b.destroyed) Call(b, phase, null);
			}
			GUILayout.pressed.Clear();
			foreach (var r in routines.ToList())
			{
				routines.Remove(r);
				if (!r.owner.gameObject.active || r.owner.destroyed) continue;
				if (r.wait - Time.deltaTime > 0) routines.Add((r.owner, r.routine, r.wait - Time.deltaTime));
				else Resume(r.owner, r.routine);
			}
			foreach (Object o in toDestroy.ToList()) DestroyNow(o);
			toDestroy.Clear();
			objects.RemoveAll(g => g.destroyed);
			Input.EndFrame();
			if (levelToLoad >= 0) { int level = levelToLoad; levelToLoad = -1; Load(level); }
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds; t += Time.deltaTime) Step();
		}

		/// <summary>A tap on an active object: it gets OnMouseUp.</summary>
		public static bool Click(string name)
		{
			GameObject g = GameObject.Find(name);
			g?.SendMessage("OnMouseUp");
			return g != null;
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			return Live().Where(g => g.active).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static GameObject Root(GameObject g) { return g.transform.parent == null ? g : Root(g.transform.parent.gameObject); }

		static void DestroyNow(Object o)
		{
			o.destroyed = true;
			if (o is GameObject g)
			{
				foreach (Component c in g.components) c.destroyed = true;
				foreach (Transform child in g.transform) DestroyNow(child.gameObject);
				routines.RemoveAll(r => r.owner.gameObject == g);
			}
		}

		/// <summary>Awake, once, for each script of an active object and its children.</summary>
		internal static void Wake(GameObject g)
		{
			if (building || !g.active) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
			foreach (Transform child in g.transform) Wake(child.gameObject);
		}

		internal static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var clone = new GameObject(source.name) { tag = source.tag };
			clone.SetActive(source.activeSelf);
			clone.transform.parent = parent;
			clone.transform.position = source.transform.position;
			clone.transform.rotation = source.transform.rotation;
			map[source] = clone;
			map[source.transform] = clone.transform;
			bool wasBuilding = building;
			building = true;
			foreach (Component c in source.components.Skip(1))
				map[c] = clone.AddComponent(c.GetType());
			foreach (Transform child in source.transform) Clone(child.gameObject, clone.transform, map);
			building = wasBuilding;
			return clone;
		}

		/// <summary>Calls a script's method by name, public or not; one returning IEnumerator runs as a coroutine.</summary>
		internal static bool Call(Component c, string methodName, object value)
		{
			if (!methods.TryGetValue((c.GetType(), methodName), out MethodInfo[] found))
				methods[(c.GetType(), methodName)] = found = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.Where(m => m.Name == methodName && m.GetParameters().Length <= 1).ToArray();
			if (found.Length == 0) return false;
			MethodInfo method = found.FirstOrDefault(m => m.GetParameters().Length == (value == null ? 0 : 1)) ?? found[0];
			object[] args = new object[0];
			if (method.GetParameters().Length == 1)
			{
				Type type = method.GetParameters()[0].ParameterType;
				args = new[] { value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type) };
			}
			try
			{
				object result = method.Invoke(c, args);
				if (result is IEnumerator routine) Resume((MonoBehaviour)c, routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + c.GetType().Name + "." + methodName + ")");
			}
			return true;
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
					routines.Add((owner, routine, routine.Current is WaitForSeconds w ? w.seconds : 0));
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + " (" + owner.GetType().Name + " coroutine)");
			}
		}
	}
}

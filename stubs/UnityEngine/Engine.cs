// Stand-in of the Unity engine: the player loop. The host fills the level table (in place of scene
// files), makes prefabs, passes input in and runs frames; this class calls the scripts the way Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The fixed frame step, in seconds of game time at a time scale of 1.</summary>
		public const float Step = 0.02f;
		/// <summary>Level builders by index, called in place of loading a scene file.</summary>
		public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();
		/// <summary>Where print, Debug.Log and script exceptions go.</summary>
		public static TextWriter Log = Console.Error;
		public static readonly List<Exception> Errors = new List<Exception>();
		/// <summary>Calls to the device and the ad service (vibration, Java classes), recorded and not acted on.</summary>
		public static readonly List<string> DeviceCalls = new List<string>();
		public static bool QuitRequested;

		class Routine { public MonoBehaviour owner; public IEnumerator it; public float until; public AsyncOperation op; public int frame; }
		class Repeat { public MonoBehaviour owner; public string method; public float next, rate; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Component> pendingAwake = new List<Component>();
		static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Repeat> repeats = new List<Repeat>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool building;
		static int frameCount, pendingLevel = -1;
		static bool pendingAdditive;
		static AsyncOperation pendingAsync;

		/// <summary>Makes the root object of a prefab; objects parented under it belong to the prefab.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject g = new GameObject(name, false);
			g.asset = true;
			return g;
		}

		/// <summary>Runs frames for that much game time at a time scale of 1, or until the game quits.</summary>
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Step); n > 0 && !QuitRequested; n--) Frame();
		}

		public static void Frame()
		{
			frameCount++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			for (int i = 0; i < behaviours.Count; i++)
			{
				MonoBehaviour b = behaviours[i];
				if (!b.started && b.awoken && Runs(b))
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			Physics.Step(Time.deltaTime);
			int count = behaviours.Count;
			for (int i = 0; i < count; i++)
			{
				MonoBehaviour b = behaviours[i];
				if (b.started && Runs(b)) Call(b, "Update", null);
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame == frameCount || (r.op != null && !r.op.isDone) || Time.time < r.until) continue;
				if (!Runs(r.owner, false) || !Advance(r)) routines.Remove(r);
			}
			foreach (Repeat r in repeats.ToArray())
			{
				if (r.owner.destroyed) repeats.Remove(r);
				else if (Time.time >= r.next)
				{
					r.next += r.rate;
					Call(r.owner, r.method, null);
				}
			}
			EndOfFrame();
		}

		static bool Runs(Behaviour b, bool enabledToo = true)
		{
			return !b.destroyed && !b.go.asset && (b.enabled || !enabledToo) && b.go.activeInHierarchy;
		}

		static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, float> d in new List<KeyValuePair<Object, float>>(destroys))
			{
				if (d.Value > Time.time) continue;
				destroys.Remove(d.Key);
				DestroyNow(d.Key);
			}
			if (pendingAsync != null)
			{
				pendingAsync.progress = Math.Min(1f, pendingAsync.progress + 0.25f);
				if (pendingAsync.progress >= 1f)
				{
					AsyncOperation op = pendingAsync;
					pendingAsync = null;
					Load(op.level, false);
					op.isDone = true;
				}
			}
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level, pendingAdditive);
			}
			objects.RemoveAll(g => g.destroyed || g.asset);
			behaviours.RemoveAll(b => b.destroyed);
		}

		/// <summary>A non-additive load destroys every scene object not kept by DontDestroyOnLoad.</summary>
		static void Load(int level, bool additive)
		{
			if (!additive)
			{
				foreach (GameObject g in objects.ToArray())
				{
					if (!g.destroyed && (object)g.transform.parent == null && !g.keep) DestroyNow(g);
				}
				Application.loadedLevel = level;
			}
			Action build;
			if (Levels.TryGetValue(level, out build))
			{
				building = true;
				try { build(); }
				catch (Exception e) { LogException(e); }
				building = false;
			}
			else LogException(new ArgumentException("Level " + level + " is not in the level table"));
			Application.isLoadingLevel = pendingLevel >= 0 || pendingAsync != null;
			Component[] woken = pendingAwake.ToArray();
			pendingAwake.Clear();
			foreach (Component c in woken) TryAwake(c);
		}

		internal static void RequestLoad(int level, bool additive)
		{
			pendingLevel = level;
			pendingAdditive = additive;
			Application.isLoadingLevel = true;
		}

		internal static AsyncOperation RequestAsync(int level)
		{
			pendingAsync = new AsyncOperation();
			pendingAsync.level = level;
			Application.isLoadingLevel = true;
			return pendingAsync;
		}

		internal static IEnumerable<GameObject> Scene()
		{
			for (int i = 0; i < objects.Count; i++)
			{
				GameObject g = objects[i];
				if (!g.destroyed && !g.asset) yield return g;
			}
		}

		internal static IEnumerable<Component> SceneComponents()
		{
			foreach (GameObject g in Scene())
			{
				for (int i = 0; i < g.components.Count; i++) yield return g.components[i];
			}
		}

		internal static void Register(GameObject g) { objects.Add(g); }

		/// <summary>Registers a copied hierarchy, then wakes it once it is whole.</summary>
		internal static void Created(GameObject root)
		{
			List<Component> added = new List<Component>();
			Walk(root.transform, t =>
			{
				objects.Add(t.gameObject);
				added.AddRange(t.gameObject.components);
			});
			foreach (Component c in added)
			{
				if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
			}
			foreach (Component c in added) Added(c, false);
		}

		internal static void Added(Component c) { Added(c, true); }

		static void Added(Component c, bool fresh)
		{
			if (fresh)
			{
				if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
				StartEmpty(c);
			}
			if (building) pendingAwake.Add(c);
			else TryAwake(c);
		}

		/// <summary>Public array and List fields of a new script start empty, as the inspector leaves them.</summary>
		static void StartEmpty(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}

		static void TryAwake(Component c)
		{
			if (c.awoken || c.destroyed || c.go.asset || !c.go.activeInHierarchy) return;
			c.awoken = true;
			if (c is MonoBehaviour) Call(c, "Awake", null);
		}

		internal static void Activated(GameObject g)
		{
			if (building || g.asset) return;
			Walk(g.transform, t =>
			{
				foreach (Component c in t.gameObject.components.ToArray()) TryAwake(c);
			});
		}

		internal static void Reparented(GameObject g)
		{
			Transform root = g.transform;
			while ((object)root.parentT != null) root = root.parentT;
			bool asset = root.gameObject.asset;
			if (g.asset == asset) return;
			Walk(g.transform, t =>
			{
				t.gameObject.asset = asset;
				if (asset) objects.Remove(t.gameObject);
				else objects.Add(t.gameObject);
			});
		}

		static void Walk(Transform t, Action<Transform> visit)
		{
			visit(t);
			foreach (Transform child in t.children.ToArray()) Walk(child, visit);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (obj == null) return;
			float due = Time.time + t;
			float was;
			if (!destroys.TryGetValue(obj, out was) || due < was) destroys[obj] = due;
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject g = obj as GameObject;
			if (g != null)
			{
				if (g.asset) return;
				Walk(g.transform, t =>
				{
					t.gameObject.destroyed = true;
					foreach (Component c in t.gameObject.components) c.destroyed = true;
				});
				if ((object)g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform);
				return;
			}
			Component comp = (Component)obj;
			if (comp is Transform) return;
			comp.destroyed = true;
			comp.go.components.Remove(comp);
		}

		/// <summary>Sends a message to every script on the object; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Send(GameObject g, string method, object value)
		{
			foreach (Component c in g.components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed) Call(c, method, value == null ? null : new object[] { value });
			}
		}

		static void Call(Component c, string method, object[] args)
		{
			MethodInfo m = Method(c.GetType(), method);
			if (m == null) return;
			ParameterInfo[] ps = m.GetParameters();
			object[] pass = new object[ps.Length];
			for (int i = 0; i < pass.Length && args != null && i < args.Length; i++) pass[i] = args[i];
			try
			{
				IEnumerator routine = m.Invoke(c, pass) as IEnumerator;
				if (routine != null) StartCoroutine((MonoBehaviour)c, routine);
			}
			catch (TargetInvocationException e) { LogException(e.InnerException); }
		}

		/// <summary>Messages are found by name whatever their access, as Unity finds them.</summary>
		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
			{
				m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			}
			methods[key] = m;
			return m;
		}

		internal static void LogException(Exception e)
		{
			Errors.Add(e);
			Log.WriteLine(e);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator it)
		{
			Routine r = new Routine();
			r.owner = owner;
			r.it = it;
			if (Advance(r)) routines.Add(r);
			return new Coroutine();
		}

		/// <summary>null or a number waits a frame, WaitForSeconds waits in scaled time, an AsyncOperation until it is done.</summary>
		static bool Advance(Routine r)
		{
			try
			{
				if (!r.it.MoveNext()) return false;
			}
			catch (Exception e)
			{
				LogException(e);
				return false;
			}
			WaitForSeconds wait = r.it.Current as WaitForSeconds;
			r.until = wait != null ? Time.time + wait.seconds : 0;
			r.op = r.it.Current as AsyncOperation;
			r.frame = frameCount;
			return true;
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate)
		{
			Repeat r = new Repeat();
			r.owner = owner;
			r.method = method;
			r.next = Time.time + time;
			r.rate = rate;
			repeats.Add(r);
		}

		/// <summary>Empties the scene and the clock, for a fresh start of the player; the level table stays.</summary>
		public static void Reset()
		{
			objects.Clear();
			behaviours.Clear();
			pendingAwake.Clear();
			destroys.Clear();
			routines.Clear();
			repeats.Clear();
			Errors.Clear();
			DeviceCalls.Clear();
			Physics.contacts.Clear();
			pendingLevel = -1;
			pendingAsync = null;
			QuitRequested = false;
			Time.time = 0;
			Time.timeScale = 1;
			Application.isLoadingLevel = false;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Input.Reset();
			RenderSettings.skybox = null;
			QualitySettings.antiAliasing = 0;
		}
	}
}

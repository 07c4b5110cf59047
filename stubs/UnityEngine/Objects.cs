// Stand-in of the Unity engine: objects, game objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Alive(Object o) { return (object)o != null && !o.destroyed; }

		/// <summary>A destroyed object compares equal to null, as in Unity.</summary>
		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == null || (object)b == null) return !Alive(a) && !Alive(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Clone(original, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, true, position, rotation); }
		public static void Destroy(Object obj) { Engine.ScheduleDestroy(obj, 0); }
		public static void Destroy(Object obj, float t) { Engine.ScheduleDestroy(obj, t); }

		/// <summary>The components of that type on active scene objects, in creation order.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (Component c in Engine.SceneComponents())
			{
				if (type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy) found.Add(c);
			}
			return found.ToArray();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// For an object with a parent, this stub keeps the root of its hierarchy; Unity
			// applies DontDestroyOnLoad only to root objects and only warns for others.
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			Transform t = go.transform;
			while (t.parent != null) t = t.parent;
			t.gameObject.keep = true;
		}

		/// <summary>
		/// Deep-copies the original's hierarchy with its components; references that point inside the
		/// copied hierarchy are pointed at the copy's own objects, outside references are kept.
		/// </summary>
		static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
		{
			Component oc = original as Component;
			GameObject source = oc != null ? oc.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			}
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = placed ? position : source.transform.position;
			copy.transform.localRotation = placed ? rotation : source.transform.rotation;
			Engine.Created(copy);
			return oc != null ? map[oc] : copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.name, false);
			g.tag = source.tag;
			g.layer = source.layer;
			g.activeSelfFlag = source.activeSelfFlag;
			g.transform.parentT = parent;
			if (parent != null) parent.children.Add(g.transform);
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			map[source] = g;
			map[source.transform] = g.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, g.transform, map);
			return g;
		}

		/// <summary>Public fields are the serialized state; private fields start fresh, as in Unity.</summary>
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				// Only public fields are copied here, so a private field marked SerializeField
				// starts fresh in the copy, whereas Unity copies it.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					if (!f.IsInitOnly) f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if ((object)o != null) return map.ContainsKey(o) ? map[o] : o;
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			// Any other reference, such as an instance of a plain serializable class, is shared
			// between original and copy in this stub; Unity serializes such objects and gives the
			// copy its own.
			return value;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool keep;
		/// <summary>Set on the objects of a prefab: outside the scene, never found nor updated.</summary>
		internal bool asset;
		public string tag = "Untagged";
		public int layer;
		readonly Transform trans;

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool register)
		{
			this.name = name;
			trans = new Transform();
			trans.go = this;
			components.Add(trans);
			if (register) Engine.Register(this);
		}

		public Transform transform { get { return trans; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = trans; (object)t != null; t = t.parentT)
				{
					if (!t.go.activeSelfFlag) return false;
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			activeSelfFlag = value;
			if (value) Engine.Activated(this);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.go = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T) return (T)c;
			}
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}

		/// <summary>Depth first, self included; only active objects are searched.</summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy) return null;
			T found = GetComponent<T>();
			if (found != null) return found;
			foreach (Transform child in trans.children)
			{
				found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return null;
		}

		public void SendMessage(string methodName) { Engine.Send(this, methodName, null); }
		public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value); }

		/// <summary>"/A/B" is B under the root object A, "A/B" is B under any A, "B" any B; active objects only.</summary>
		public static GameObject Find(string name)
		{
			bool rooted = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject g in Engine.Scene())
			{
				if (g.activeInHierarchy && Matches(g, parts, rooted)) return g;
			}
			return null;
		}

		static bool Matches(GameObject g, string[] parts, bool rooted)
		{
			Transform t = g.trans;
			for (int i = parts.Length - 1; i >= 0; i--, t = t.parentT)
			{
				if ((object)t == null || t.go.name != parts[i]) return false;
			}
			return !rooted || (object)t == null;
		}

		/// <summary>
		/// A tag that is not defined finds null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject g in Engine.Scene())
			{
				if (g.tag == tag && g.activeInHierarchy) return g;
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject g in Engine.Scene())
			{
				if (g.tag == tag && g.activeInHierarchy) found.Add(g);
			}
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public Collider collider { get { return go.collider; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub, so changing it calls neither OnEnable nor OnDisable, unlike
		/// Unity, which calls them on a MonoBehaviour when it changes.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.InvokeRepeating(this, methodName, time, repeatRate); }
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Keeps the world position, rotation and scale; a transform set as its own parent is ignored.</summary>
		public Transform parent
		{
			get { return parentT; }
			set
			{
				for (Transform t = value; (object)t != null; t = t.parentT)
				{
					if (ReferenceEquals(t, this)) return;
				}
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if ((object)parentT != null) parentT.children.Remove(this);
				parentT = value;
				if ((object)value != null) value.children.Add(this);
				position = p;
				rotation = r;
				localScale = (object)value == null ? s : Divide(s, value.lossyScale);
				Engine.Reparented(go);
			}
		}

		public Vector3 position
		{
			get { return (object)parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
			set { localPosition = (object)parentT == null ? value : parentT.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return (object)parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = (object)parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		public Vector3 lossyScale { get { return (object)parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
		public Vector3 localEulerAngles { set { localRotation = Quaternion.Euler(value); } }
		public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return (object)parentT == null ? local : parentT.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if ((object)parentT != null) p = parentT.InverseTransformPoint(p);
			return Divide(Quaternion.Inverse(localRotation) * (p - localPosition), localScale);
		}

		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
		}
	}
}

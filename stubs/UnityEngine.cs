// Stand-in for the Unity engine (UnityEngine): objects, components and their hierarchy.
// Only the members that the game's scripts and the host use; no rendering, physics or editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Base of all engine objects. Converts to false, and compares equal to null, once destroyed.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		static object Alive(Object o) => o ? o : null;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a), Alive(b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// The first component of that type on an active object, else null.
		/// </summary>
		public static Object FindObjectOfType(Type type) =>
			FindObjectsOfType(type).FirstOrDefault();

		/// <summary>
		/// Every component of that type on active objects, in hierarchy order.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type) =>
			EngineLoop.Live().SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			EngineLoop.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (activeInHierarchy)
				foreach (Transform t in transform.Walk())
					t.gameObject.components.ForEach(EngineLoop.Awake);
		}

		/// <summary>
		/// Adds the component; its Awake runs at once when the object is active, else when it first is.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			if (activeInHierarchy)
				EngineLoop.Awake(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => EngineLoop.Live().FirstOrDefault(o => o.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => EngineLoop.Live().FirstOrDefault(o => o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

		/// <summary>
		/// This object's components first, then its active children's in hierarchy order.
		/// </summary>
		public T[] GetComponentsInChildren<T>() => transform.Walk().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent { get; private set; }
		readonly List<Transform> children = new List<Transform>();

		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		public void Rotate(Vector3 angles) => eulerAngles += angles;

		/// <summary>
		/// The direct child of that name, else null.
		/// </summary>
		public Transform Find(string childName) => children.FirstOrDefault(c => c.name == childName);

		internal IEnumerable<Transform> Walk() =>
			new[] { this }.Concat(children.Where(c => c.gameObject.activeSelf).SelectMany(c => c.Walk()));
	}

	public class RectTransform : Component { }

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Runs the routine to its first yield now; the frame loop resumes it.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => EngineLoop.Resume(this, routine);

		/// <summary>
		/// Calls the named method of this behaviour, private too, after that many seconds of scaled time.
		/// </summary>
		public void Invoke(string methodName, float time) => EngineLoop.invokes.Add((this, methodName, Time.time + time));
	}

	public class Camera : Behaviour
	{
		public float depth;
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>
		/// Stand-in only: how often this source has played, as there is no sound device.
		/// </summary>
		public int timesPlayed;

		public void Play() => timesPlayed++;
		public void PlayOneShot(AudioClip audioClip) => timesPlayed++;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Texture : Object { }

	public class Sprite : Object { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AsyncOperation
	{
		internal string sceneName;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}
}

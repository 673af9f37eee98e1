// Stand-in for the Unity engine: the frame loop and the scene's objects. Stand-in only, there is no
// such class in the engine; the host and the tests drive the scripts through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		/// <summary>
		/// One frame's length in unscaled seconds.
		/// </summary>
		public const float frameTime = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>
		/// Builds a scene by name when a script loads it; the host sets it.
		/// </summary>
		public static Action<string> sceneBuilder;
		public static bool quitRequested;
		internal static string activeScene = "";
		internal static int frameCount;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static (float x, float y)? tap;
		internal static string pendingScene;
		internal static AsyncOperation pendingAsync;
		internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float at, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, float, int)>();

		/// <summary>
		/// Ends the scene and starts afresh: empty PlayerPrefs, time at zero and full speed.
		/// </summary>
		public static void Reset()
		{
			EndScene();
			PlayerPrefs.DeleteAll();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			activeScene = "";
			quitRequested = false;
			pendingScene = null;
			pendingAsync = null;
		}

		public static void Press(KeyCode key) => keys.Add(key);

		public static void Tap(float x, float y) => tap = (x, y);

		/// <summary>
		/// Runs frames for that many unscaled seconds, at least one.
		/// </summary>
		public static void Run(float seconds)
		{
			do Step();
			while ((seconds -= frameTime) > 0.001f);
		}

		public static void Step()
		{
			frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Gizmos.spheres.Clear();
			Debug.lines.Clear();
			foreach (string message in new[] { "Start", "Update", "OnGUI", "OnDrawGizmos" })
				foreach (MonoBehaviour b in Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
				{
					if (!b || !b.enabled || !b.gameObject.activeInHierarchy || b.started != (message != "Start"))
						continue;
					b.started = true;
					Call(b, message);
				}
			foreach (var c in coroutines.ToList())
			{
				if (c.frame > frameCount || c.at > Time.time)
					continue;
				coroutines.Remove(c);
				if (c.owner)
					Resume(c.owner, c.routine);
			}
			foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
			{
				invokes.Remove(i);
				if (i.owner)
					Call(i.owner, i.method);
			}
			keys.Clear();
			tap = null;
			AsyncOperation loading = pendingAsync;
			if (loading != null && loading.progress >= 0.9f)
			{
				Load(loading.sceneName);
				loading.isDone = true;
			}
			else if (loading != null)
				loading.progress = Math.Min(0.9f, loading.progress + 0.1f);
			if (pendingScene != null)
				Load(pendingScene);
		}

		/// <summary>
		/// Ends the objects of the current scene, makes the named one active and has it built.
		/// </summary>
		public static void Load(string sceneName)
		{
			EndScene();
			activeScene = sceneName;
			pendingScene = null;
			pendingAsync = null;
			sceneBuilder?.Invoke(sceneName);
		}

		static void EndScene()
		{
			List<GameObject> ending = objects.ToList();
			foreach (MonoBehaviour b in ending.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.awoken))
				Call(b, "OnDestroy");
			foreach (GameObject o in ending)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
		}

		internal static IEnumerable<GameObject> Live() => objects.Where(o => o && o.activeInHierarchy);

		internal static void Awake(Component c)
		{
			if (c is MonoBehaviour b && !b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		/// <summary>
		/// Runs the routine to its next yield and has the frame loop resume it when that is done.
		/// </summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
					coroutines.Add((owner, routine, routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0, frameCount + 1));
			}
			catch (Exception e)
			{
				Log(e);
			}
		}

		static void Call(MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				m?.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException);
			}
		}

		/// <summary>
		/// An exception from a script is logged and the frame goes on, as the engine does.
		/// </summary>
		internal static void Log(Exception e) => Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
	}
}

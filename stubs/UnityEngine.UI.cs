// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.SceneManagement).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public float fillAmount = 1;
		public Sprite sprite;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}

	/// <summary>
	/// onValueChanged is called when a player clicks the toggle, not when code sets isOn.
	/// </summary>
	public class Toggle : Selectable
	{
		public bool isOn;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
	}

	public class Slider : Selectable
	{
		public float value;
	}

	public class InputField : Selectable
	{
		public string text = "";
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) => calls.Add(call);
		public void Invoke() => calls.ToList().ForEach(call => Guard(() => call()));

		/// <summary>
		/// A listener's exception is logged and the others still run, as the engine does.
		/// </summary>
		internal static void Guard(Action call)
		{
			try { call(); }
			catch (Exception e) { EngineLoop.Log(e); }
		}
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) => calls.Add(call);
		public void Invoke(T0 arg0) => calls.ToList().ForEach(call => UnityEvent.Guard(() => call(arg0)));
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	/// <summary>
	/// Scenes are not files here: a load ends the current scene's objects at the end of the frame
	/// and the host builds the named one.
	/// </summary>
	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { name = EngineLoop.activeScene };

		public static void LoadScene(string sceneName) => EngineLoop.pendingScene = sceneName;

		/// <summary>
		/// progress climbs by 0.1 a frame to 0.9; the frame after, the scene loads and isDone turns true.
		/// </summary>
		public static AsyncOperation LoadSceneAsync(string sceneName) => EngineLoop.pendingAsync = new AsyncOperation { sceneName = sceneName };
	}
}

using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: starts in the menu, runs each input line as a player's action and at
/// least one frame, then prints what the player sees. Application.Quit or the end of input ends it.
/// </summary>
public static class Host
{
	public static void Main(string[] args)
	{
		// A saved game's currency, as a device would hold it: --currency N.
		int at = Array.IndexOf(args, "--currency");
		if(at >= 0)
			PlayerPrefs.SetInt("Currency", int.Parse(args[at + 1]));
		Scenes.Open("Menu");
		EngineLoop.Step();
		Console.Write(Show());
		string line;
		while(!EngineLoop.quitRequested && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			if(Do(line))
				Console.Write(Show());
		}
	}

	/// <summary>
	/// Runs one input line; false, having said so, for an unknown line or name.
	/// </summary>
	public static bool Do(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch(words[0])
		{
			case "click":
				Selectable target = Find<Selectable>(arg, o => o is Button || o is Toggle);
				if(target == null)
					return Unknown("name", arg);
				if(Usable(target) && target is Button button)
					button.onClick.Invoke();
				else if(Usable(target) && target is Toggle toggle)
				{
					toggle.isOn = !toggle.isOn;
					toggle.onValueChanged.Invoke(toggle.isOn);
				}
				break;
			case "key":
				if(!Enum.TryParse(arg, out KeyCode key))
					return Unknown("key", arg);
				EngineLoop.Press(key);
				EngineLoop.Step(); // the scripts draw a key's effect on the frame after it
				break;
			case "tap":
				string[] point = arg.Split(' ');
				if(point.Length != 2 || !float.TryParse(point[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
					|| !float.TryParse(point[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
					return Unknown("line", line);
				EngineLoop.Tap(x, y);
				break;
			case "set":
				string[] nameValue = arg.Split(' ', 2);
				string value = nameValue.Length > 1 ? nameValue[1] : "";
				Selectable field = Find<Selectable>(nameValue[0], o => o is Slider || o is InputField);
				if(field == null)
					return Unknown("name", nameValue[0]);
				if(Usable(field) && field is Slider slider && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
					slider.value = number;
				else if(Usable(field) && field is InputField input)
					input.text = value;
				break;
			case "wait":
				if(!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					return Unknown("line", line);
				EngineLoop.Run(seconds);
				return true;
			default:
				return Unknown("line", line);
		}
		EngineLoop.Step();
		return true;
	}

	/// <summary>
	/// The active scene, the active panels, every visible text, control value and unfilled image as
	/// "name: value", the enabled cameras, and the sounds played.
	/// </summary>
	public static string Show()
	{
		StringBuilder s = new StringBuilder();
		GameObject[] live = EngineLoop.objects.Where(o => o.activeInHierarchy).ToArray();
		s.AppendLine("scene: " + SceneManager.GetActiveScene().name);
		s.AppendLine("panels: " + string.Join(", ", live.Where(o => o.name.EndsWith("Panel")).Select(o => o.name)));
		foreach(GameObject o in live)
		{
			Text text = o.GetComponent<Text>();
			TextMesh mesh = o.GetComponent<TextMesh>();
			AudioSource sound = o.GetComponent<AudioSource>();
			Slider slider = o.GetComponent<Slider>();
			Toggle toggle = o.GetComponent<Toggle>();
			InputField input = o.GetComponent<InputField>();
			Image image = o.GetComponent<Image>();
			Camera camera = o.GetComponent<Camera>();
			if(text && text.enabled && text.text != "")
				s.AppendLine("  " + o.name + ": " + text.text);
			if(mesh && mesh.text != "")
				s.AppendLine("  " + o.name + ": " + mesh.text);
			if(slider && slider.enabled)
				s.AppendLine("  " + o.name + ": " + slider.value.ToString(CultureInfo.InvariantCulture));
			if(toggle && toggle.enabled)
				s.AppendLine("  " + o.name + ": " + (toggle.isOn ? "on" : "off"));
			if(input && input.enabled && input.text != "")
				s.AppendLine("  " + o.name + ": " + input.text);
			if(image && image.enabled && image.fillAmount < 1)
				s.AppendLine("  " + o.name + ": fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture));
			if(camera && camera.enabled)
				s.AppendLine("  camera: " + o.name);
			if(sound && sound.timesPlayed > 0)
				s.AppendLine("  sound " + o.name + " played " + sound.timesPlayed + " times");
		}
		return s.ToString();
	}

	/// <summary>
	/// The object of that name with a matching component, a visible one first.
	/// </summary>
	static T Find<T>(string name, Func<T, bool> match) where T : Component
	{
		return EngineLoop.objects.Where(o => o.name == name).Select(o => o.GetComponent<T>())
			.Where(c => c && match(c)).OrderBy(c => !c.gameObject.activeInHierarchy).FirstOrDefault();
	}

	static bool Usable(Selectable control)
	{
		return control.gameObject.activeInHierarchy && control.enabled && control.interactable;
	}

	static bool Unknown(string what, string text)
	{
		Console.WriteLine("unknown " + what + ": " + text);
		return false;
	}
}

/*
 * Checks the smaller scene scripts: the camera switcher, the checkpoint, path and spawnpoint
 * containers, the blinking hint and the translated labels. The checks read the objects the scenes
 * build and the Debug.lines and Gizmos.spheres records. Labels builds the menu and then the track
 * under a chosen UI culture and gathers their texts, plus the results of RaceUI's string methods,
 * into one array.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class SceneScriptTests
{
	/// <summary>
	/// SetActive runs Awake on the newly active hierarchy, and the Step lets the panels fill their
	/// texts before they are read.
	/// </summary>
	static void Activate(params string[] names)
	{
		foreach(string name in names)
			Get<Transform>(name).gameObject.SetActive(true);
		EngineLoop.Step();
	}

	[Fact]
	public void CameraSwitcherCyclesTheCamerasAndRestoresTheFirstWhenItGoes()
	{
		Open("Harbour");
		Camera[] cameras = { Get<Camera>("PlayerCamera"), Get<Camera>("Camera1"), Get<Camera>("Camera2") };
		// The first three digits are the cameras' enabled flags; the last three are their
		// AudioListeners' flags.
		string On() => string.Concat(cameras.Select(c => c.enabled ? "1" : "0")) + string.Concat(cameras.Select(c => c.GetComponent<AudioListener>().enabled ? "1" : "0"));
		Assert.Equal("100100", On());
		Assert.Equal(new[] { 0f, -1f, -1f }, cameras.Select(c => c.depth));
		Do("key V");
		Assert.Equal("010010", On());
		Do("tap 1200 200");
		Assert.Equal("001001", On());
		// These two taps are expected to miss the switch area, so the cameras stay as they were.
		Do("tap 1200 260", "tap 1170 200");
		Assert.Equal("001001", On());
		// V on the last camera wraps back to the player camera.
		Do("key V");
		Assert.Equal("100100", On());
		Assert.IsType<Texture>(Resources.Load("cam"));

		// Switching away and then loading another scene is expected to switch the first camera and
		// its listener back on.
		Do("key V");
		EngineLoop.Load("Menu");
		Assert.True(cameras[0].enabled && cameras[0].GetComponent<AudioListener>().enabled);
	}

	[Fact]
	public void CheckpointContainerCollectsAndNamesItsCheckpointsByType()
	{
		Open("Harbour");
		CheckpointContainer container = Get<CheckpointContainer>("Checkpoints");
		// The list starts with the container itself, because the children are gathered from the
		// container down.
		Assert.Equal(new[] { "Checkpoints", "Checkpoint(SpeedTrap)", "Checkpoint(TimeCheckpoint)", "Checkpoint(SpeedTrap)", "Checkpoint(TimeCheckpoint)" },
			container.checkpoints.Select(t => t.name));
	}

	[Fact]
	public void PathNamesItsNodesAndDrawsTheClosedPathOneUnitUp()
	{
		Open("Harbour");
		Transform[] nodes = Get<PathCreator>("Path").nodes;
		Assert.Equal(new[] { "Path", "000", "001", "002", "003" }, nodes.Select(t => t.name));
		Vector3 Up(Transform t) => t.position + Vector3.up;
		Assert.Equal(nodes.Skip(1).Select(Up), Debug.lines.Select(l => l.start));
		// Each line ends at the next node's raised position, and the last one closes the path back
		// to the first node.
		Assert.Equal(nodes.Skip(2).Concat(nodes.Skip(1).Take(1)).Select(Up), Debug.lines.Select(l => l.end));
		Assert.Equal(nodes.Skip(1).Select(Up), Gizmos.spheres.Where(s => s.radius == 0.75f).Select(s => s.center));
	}

	[Fact]
	public void SpawnpointsAreNumberedAndEachGetsASphere()
	{
		Open("Harbour");
		Transform[] spawnpoints = Get<SpawnpointContainer>("Spawnpoints").spawnpoints;
		Assert.Equal(new[] { "Spawnpoints", "01", "02", "03", "04" }, spawnpoints.Select(t => t.name));
		// Spawnpoint spheres sit at the spawnpoints' own positions, with no raise.
		Assert.Equal(spawnpoints.Skip(1).Select(t => t.position), Gizmos.spheres.Where(s => s.radius == 0.5f).Select(s => s.center));
	}

	[Fact]
	public void BlinkingTextSweepsItsAlphaOnlyWhileItHasText()
	{
		Open("Menu");
		Do("click Tracks");
		Text hint = Get<Text>("UnlockHint");
		List<float> alphas = new List<float>();
		for(int i=0; i<60; i++)
		{
			EngineLoop.Step();
			// The alpha follows PingPong of twice the time, checked to four decimals on each
			// frame.
			Assert.Equal(Mathf.PingPong(Time.time * 2, 1), hint.color.a, 4);
			alphas.Add(hint.color.a);
		}
		Assert.True(alphas.Min() < 0.1f && alphas.Max() > 0.9f);

		// With empty text the sweep stops, so the alpha stays where it was.
		hint.text = "";
		float alpha = hint.color.a;
		Do("wait 0.2");
		Assert.Equal(alpha, hint.color.a);
	}

	/// <summary>
	/// The menu's best-time label, its six translated labels, the race's seven and RaceUI's text
	/// methods by name.
	/// </summary>
	static string[] Labels(string culture, bool forceEnglish)
	{
		void Setup()
		{
			// Open sets the en-US culture before it calls this, so the chosen culture overrides it
			// for the scene.
			CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
			if(forceEnglish)
				PlayerPrefs.SetInt("dilyok", 1);
		}
		Open("Menu", Setup);
		Activate("VehiclePanel", "TrackPanel");
		List<string> labels = new List<string> { ((MenuManager)Object.FindObjectOfType(typeof(MenuManager))).bestTimeText1() };
		labels.AddRange(new[] { "SelectLabel", "TopSpeedLabel", "TrackHeading", "RaceTypeLabel", "UnlockHint", "RaceLabel" }.Select(Text));
		Open("Harbour", Setup);
		labels.Add(Text("WrongWay"));
		Activate("PausePanel", "RaceCompletePanel", "ReplayPanel");
		labels.AddRange(new[] { "ResumeLabel", "RestartLabel", "RaceCompleted", "RaceResults", "TimeHeading", "ReplayLabel" }.Select(Text));
		// Every public string method declared on RaceUI is called, sorted by name, so adding or
		// renaming one shifts the expected arrays.
		labels.AddRange(typeof(RaceUI).GetMethods().Where(m => m.DeclaringType == typeof(RaceUI) && m.ReturnType == typeof(string))
			.OrderBy(m => m.Name).Select(m => (string)m.Invoke(RaceUI.instance, null)));
		return labels.ToArray();
	}

	[Fact]
	public void LabelsSpeakTheDeviceLanguageUnlessEnglishIsForcedOrItIsUnlisted()
	{
		Assert.Equal(new[] { "En iyi zaman :", "SEC", "HIZ", "Yaris Pisti Sec", "YARIS TIPI", "YARIS KAZAN VE DIGER OYUN ACILSIN", "YARISA BASLA!",
			"Yanlis Yol ! ", "Devam", "Yeniden Basla", "Oyun Tamamlandi", "Yarış Sonuçları", "Zaman", "Tekrar Oynat",
			"En iyi ", "Simdiki ", "Puan ", "Nakavt oldun!", "TUR ", "Son ", "En uzun ", "Puan ", "Oyun Odulleri ", "Devam Ediyor...",
			"Zaman", "Toplam ", "Yanlis Yol ! ", "Yaris Disi", "Kilitsiz ", "Kazandınız " }, Labels("tr-TR", false));

		string[] english = { "Best time :", "Select", "Top speed", "Track Selection", "Race Type", "WIN A LEVEL FOR UNLOCKING NEXT LEVEL", "Start Race!",
			"Wrong Way ! ", "Resume", "Restart", "Race Completed", "Race Results", "Time", "Replay",
			"Best ", "Current ", "Drift ", "YOU WERE KNOCKED OUT!", "Laps ", "Last ", "Longest ", "Point ", "Race Rewards ", "Running...",
			"Time", "Total ", "Wrong Way ! ", "Knocked out", "You unlocked ", "You won " };
		Assert.Equal(english, Labels("tr-TR", true));

		// Under an unlisted culture the labels fall back to English, with three texts that differ
		// from the forced English.
		english[0] = "Best Time:";
		english[2] = "Top Speed";
		english[7] = english[26] = "Wrong Way !";
		Assert.Equal(english, Labels("nl-NL", false));
	}
}

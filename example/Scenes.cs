/*
 * Builds the menu and track scenes in code as object trees, so the host and the tests can run the
 * game's scripts without scene files. Open registers Build as the frame loop's scene builder and
 * loads a scene. Every later load a script asks for also goes through Build, which picks the menu
 * layout or, for any name in trackScenes, the one shared track layout. Each builder creates
 * objects through Make, Panel, Add, Label, Click and Translated, then stores the controls in the
 * manager's fields and listeners. Only the first panel of each screen starts active.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes as the editor would hold them, with the components wired as the
/// inspector would wire them. The host and the tests build their scenes here.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The scenes that the menu's tracks load.
	/// </summary>
	public static readonly string[] trackScenes = { "Harbour", "Desert" };

	/// <summary>
	/// Loads the named scene now; the scenes that scripts load later are built here too.
	/// </summary>
	public static void Open(string scene)
	{
		// Set before loading so that this load, and every scene a script loads later through the
		// pending load in EngineLoop.Step, is built here.
		EngineLoop.sceneBuilder = Build;
		EngineLoop.Load(scene);
	}

	static void Build(string scene)
	{
		// An unknown name logs and builds nothing, so the new active scene stays empty because
		// Load has already ended the old one.
		if(scene == "Menu")
			BuildMenu();
		else if(System.Array.IndexOf(trackScenes, scene) >= 0)
			BuildTrack();
		else
			Debug.Log("No scene named " + scene);
	}

	public static MenuManager BuildMenu()
	{
		Transform canvas = Make("Canvas", null).transform;
		MenuManager m = Make("MenuManager", null).AddComponent<MenuManager>();
		m.currency = Label("Currency", canvas);

		// MenuManager switches screens through the panel GameObjects stored here. Names ending in
		// Panel are what Host.Show lists as panels.
		Transform main = Panel("MainPanel", canvas, true);
		m.mainPanel = main.gameObject;
		Click("Vehicles", main, m.ToVehicleSelection);
		Click("Tracks", main, m.ToTrackSelection);
		Click("Settings", main, m.ToSettings);
		// Back, Next and Prev recur on several panels; Host.Find prefers the copy in an active
		// panel, so a click reaches the screen on view.
		Click("Back", main, m.Back);

		Transform vehicles = Panel("VehiclePanel", canvas, false);
		m.vehicleSelection = vehicles.gameObject;
		m.vehicleName = Label("VehicleName", vehicles);
		m.vehiclePrice = Label("VehiclePrice", vehicles);
		m.vehicleLockedImage = Add<Image>("VehicleLocked", vehicles);
		m.selectButton = Click("Select", vehicles, m.SelectVehicle);
		// The label is a child of the Select button, so it shows and hides with it.
		Translated<selectLocale>("SelectLabel", m.selectButton.transform);
		m.buyButton = Click("Buy", vehicles, m.BuyVehicle);
		Translated<topSpeedLocale>("TopSpeedLabel", vehicles);
		m.topSpeed_StatBar = Add<Image>("TopSpeedBar", vehicles);
		m.acceleration_StatBar = Add<Image>("AccelerationBar", vehicles);
		m.handling_StatBar = Add<Image>("HandlingBar", vehicles);
		m.braking_StatBar = Add<Image>("BrakingBar", vehicles);
		Click("Next", vehicles, m.Next);
		Click("Prev", vehicles, m.Prev);
		Click("Back", vehicles, m.Back);

		Transform tracks = Panel("TrackPanel", canvas, false);
		m.trackSelection = tracks.gameObject;
		Translated<trackSelectionLocale>("TrackHeading", tracks);
		m.trackpanelImage = Add<Image>("TrackImage", tracks);
		m.trackLockedImage = Add<Image>("TrackLocked", tracks);
		m.trackNameText = Label("TrackName", tracks);
		Translated<raceTypeLocale>("RaceTypeLabel", tracks);
		m.trackRaceType = Label("RaceType", tracks);
		m.trackLaps = Label("Laps", tracks);
		m.trackOpponents = Label("Opponents", tracks);
		m.trackBestTime = Label("BestTime", tracks);
		Translated<winLevelUnlockLocale>("UnlockHint", tracks).gameObject.AddComponent<TextAlpha>();
		m.raceButton = Click("Race", tracks, m.LoadTrack);
		Translated<startRaceLocale>("RaceLabel", m.raceButton.transform);
		// Each up and down pair passes +1 or -1 to the same MenuManager method.
		Click("LapsUp", tracks, () => m.AddLaps(1));
		Click("LapsDown", tracks, () => m.AddLaps(-1));
		Click("OpponentsUp", tracks, () => m.AddOpponent(1));
		Click("OpponentsDown", tracks, () => m.AddOpponent(-1));
		Click("RaceTypeUp", tracks, () => m.AddRaceType(1));
		Click("RaceTypeDown", tracks, () => m.AddRaceType(-1));
		Click("Next", tracks, m.Next);
		Click("Prev", tracks, m.Prev);
		Click("Back", tracks, m.Back);

		Transform settings = Panel("SettingsPanel", canvas, false);
		m.settingsPanel = settings.gameObject;
		m.playerNameField = Add<InputField>("PlayerName", settings);
		m.soundVolumeSlider = Add<Slider>("Volume", settings);
		m.touchToggle = Add<Toggle>("Touch", settings);
		// Toggles take onValueChanged listeners instead of clicks; Host's click command flips isOn
		// and then invokes this event.
		m.touchToggle.onValueChanged.AddListener(m.ToggleTouch);
		m.tiltToggle = Add<Toggle>("Tilt", settings);
		m.tiltToggle.onValueChanged.AddListener(m.ToggleTilt);
		Click("ClearData", settings, m.ClearData);
		Click("Back", settings, m.Back);

		Transform loading = Panel("LoadingPanel", canvas, false);
		m.loadingPanel = loading.gameObject;
		m.loadPercentageBar = Add<Image>("LoadingBar", loading);
		m.loadPercentageText = Label("LoadingPercent", loading);

		// Stats run topSpeed, acceleration, handling, braking. Only the free Roadster starts
		// unlocked in this list; the others cost 12000 and 45000.
		m.menuVehicles.Add(Vehicle("Roadster", 0, true, 60, 70, 80, 50));
		m.menuVehicles.Add(Vehicle("Muscle", 12000, false, 80, 75, 50, 60));
		m.menuVehicles.Add(Vehicle("Hyper", 45000, false, 100, 95, 70, 85));
		// sceneName comes from trackScenes, so Build recognises the scene when it is loaded.
		m.raceTracks.Add(new MenuManager.RaceTracks { trackName = "Harbour", raceType = RaceManager.RaceType.Circuit, trackImage = new Sprite { name = "Harbour" }, sceneName = trackScenes[0], unlocked = true });
		m.raceTracks.Add(new MenuManager.RaceTracks { trackName = "Desert", raceType = RaceManager.RaceType.Checkpoints, trackImage = new Sprite { name = "Desert" }, sceneName = trackScenes[1] });

		GameObject sounds = Make("SoundManager", null);
		sounds.AddComponent<SoundManager>();
		// The AudioSource sits on a child named Button because SoundManager.PlaySound finds a
		// sound by child name. Host.Show reports its play count.
		Add<AudioSource>("Button", sounds.transform).clip = new AudioClip { name = "Button" };
		return m;
	}

	/// <summary>
	/// Each vehicle gets its own root model object and a resource name, for example MuscleModel and
	/// MuscleCar for Muscle.
	/// </summary>
	static MenuManager.MenuVehicle Vehicle(string name, int price, bool unlocked, float topSpeed, float acceleration, float handling, float braking)
	{
		return new MenuManager.MenuVehicle { name = name, vehicle = Make(name + "Model", null), resourceName = name + "Car", price = price, unlocked = unlocked,
			topSpeed = topSpeed, acceleration = acceleration, handling = handling, braking = braking };
	}

	public static RaceUI BuildTrack()
	{
		// RaceManager's Awake reads the RaceType and Laps held in PlayerPrefs, so a track races
		// with the menu's saved choices. Without those keys it keeps Circuit and 3 laps.
		GameObject managers = Make("RaceManager", null);
		managers.AddComponent<RaceManager>();
		managers.AddComponent<RankManager>();
		managers.AddComponent<ReplayManager>();

		Transform canvas = Make("Canvas", null).transform;
		RaceUI ui = canvas.gameObject.AddComponent<RaceUI>();
		Transform race = Panel("RacePanel", canvas, true);
		ui.racePanel = race.gameObject;
		ui.rank = Label("Rank", race);
		ui.lap = Label("Lap", race);
		ui.currentLapTime = Label("CurrentLapTime", race);
		ui.previousLapTime = Label("LastLapTime", race);
		ui.bestLapTime = Label("BestLapTime", race);
		ui.totalTime = Label("TotalTime", race);
		ui.countdown = Label("Countdown", race);
		ui.raceInfo = Label("RaceInfo", race);
		ui.wrongwayText = Translated<wrongWayLocale>("WrongWay", race);
		ui.currentSpeed = Label("Speed", race);
		ui.currentGear = Label("Gear", race);
		ui.nitroBar = Add<Image>("NitroBar", race);
		ui.needle = Add<RectTransform>("Needle", race);
		Add<Button>("Pause_UI", race);

		Transform pause = Panel("PausePanel", canvas, false);
		ui.pausePanel = pause.gameObject;
		Translated<resumeLocale>("ResumeLabel", Click("Resume", pause, ui.PauseResume).transform);
		Translated<restartLocale>("RestartLabel", Click("Restart", pause, ui.Restart).transform);
		Click("Exit", pause, ui.Exit);

		Transform complete = Panel("RaceCompletePanel", canvas, false);
		ui.raceCompletePanel = complete.gameObject;
		Translated<raceCompletedLocale>("RaceCompleted", complete);
		Translated<raceResultsLocale>("RaceResults", complete);
		Translated<timeLocale>("TimeHeading", complete);
		ui.rewardText = Label("Reward", complete);
		Click("Restart", complete, ui.Restart);
		Click("Exit", complete, ui.Exit);

		Transform knockout = Panel("KnockoutPanel", canvas, false);
		ui.knockoutPanel = knockout.gameObject;
		Click("Restart", knockout, ui.Restart);
		Click("Exit", knockout, ui.Exit);

		Transform replay = Panel("ReplayPanel", canvas, false);
		ui.replayPanel = replay.gameObject;
		Translated<replayLocale>("ReplayLabel", replay);
		ui.progressBar = Add<Image>("ReplayProgress", replay);
		Click("Exit", replay, ui.Exit);

		// There are three standings rows, one for each object with Statistics built below (Player,
		// Opponent1 and Opponent2), which RankManager.Start gathers as the racers.
		for(int i=1; i<=3; i++)
			ui.raceStandings.Add(new RaceUI.RaceStandings { racePanelRank = Label("Standing" + i, race),
				pos = Label("Pos" + i, complete), name = Label("Name" + i, complete), time = Label("Time" + i, complete) });
		ui.screenFade = Add<Image>("ScreenFade", canvas);
		// Alpha 0 makes the fade overlay start fully clear.
		ui.screenFade.color = new Color(0, 0, 0, 0);

		GameObject player = Make("Player", null);
		player.tag = "Player";
		player.AddComponent<Statistics>();
		player.AddComponent<Car_Controller>();
		Add<TextMesh>("3DSpeedText", player.transform);
		Make("Opponent1", null).AddComponent<Statistics>();
		Make("Opponent2", null).AddComponent<Statistics>();

		// The player camera carries the PlayerCamera marker, which CameraSwitcher uses first; the
		// two other cameras are children of the switcher.
		Camera playerCamera = Add<Camera>("PlayerCamera", null);
		playerCamera.gameObject.AddComponent<AudioListener>();
		playerCamera.gameObject.AddComponent<PlayerCamera>();
		Transform switcher = Make("CameraSwitcher", null).transform;
		switcher.gameObject.AddComponent<CameraSwitcher>();
		for(int i=1; i<=2; i++)
			Add<Camera>("Camera" + i, switcher).gameObject.AddComponent<AudioListener>();

		Transform checkpoints = Make("Checkpoints", null).transform;
		checkpoints.gameObject.AddComponent<CheckpointContainer>();
		Transform path = Make("Path", null).transform;
		path.gameObject.AddComponent<PathCreator>();
		Transform spawnpoints = Make("Spawnpoints", null).transform;
		spawnpoints.gameObject.AddComponent<SpawnpointContainer>();
		// Each pass adds one checkpoint, path node and spawnpoint. Checkpoint types alternate as i
		// % 2 gives 0, 1, 0, 1. Nodes zigzag through (0,0,0), (10,0,10), (20,0,0), (30,0,10).
		// Spawnpoints line up at x = 0, 3, 6, 9 with z = -5.
		for(int i=0; i<4; i++)
		{
			Add<Checkpoint>("Checkpoint", checkpoints).checkpointType = (Checkpoint.CheckpointType)(i % 2);
			Make("Node", path).transform.position = new Vector3(i * 10, 0, i % 2 * 10);
			Make("Spawnpoint", spawnpoints).transform.position = new Vector3(i * 3, 0, -5);
		}
		return ui;
	}

	/// <summary>
	/// A null parent leaves the object at the scene root.
	/// </summary>
	static GameObject Make(string name, Transform parent)
	{
		GameObject o = new GameObject(name);
		o.transform.SetParent(parent);
		return o;
	}

	/// <summary>
	/// An inactive panel makes its whole subtree inactive in hierarchy. The frame loop then skips
	/// its scripts, and Host treats its controls as not usable until the panel is shown.
	/// </summary>
	static Transform Panel(string name, Transform parent, bool active)
	{
		GameObject panel = Make(name, parent);
		panel.SetActive(active);
		return panel.transform;
	}

	static T Add<T>(string name, Transform parent) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}

	static Text Label(string name, Transform parent)
	{
		return Add<Text>(name, parent);
	}

	/// <summary>
	/// Host's click command invokes onClick, which runs the given call.
	/// </summary>
	static Button Click(string name, Transform parent, UnityAction call)
	{
		Button button = Add<Button>(name, parent);
		button.onClick.AddListener(call);
		return button;
	}

	/// <summary>
	/// A text with its translated-label component (every *Locale has the text in text1).
	/// </summary>
	static Text Translated<T>(string name, Transform parent) where T : MonoBehaviour, new()
	{
		Text text = Label(name, parent);
		T locale = text.gameObject.AddComponent<T>();
		// T must have a public field named text1. It is found by reflection and set to the new
		// Text; without it, GetField returns null and this line throws.
		typeof(T).GetField("text1").SetValue(locale, text);
		return text;
	}
}

/*
 * Opens the Harbour track, writes racer Statistics, RaceManager and ReplayManager fields directly,
 * then steps frames and reads the texts and images that RaceUI produces. OpenTrack is the usual
 * entry, taking the scene past its first frames before anything is read. The tests that must
 * change objects before the first frame instead call EngineLoop.Reset and Scenes.Open, then
 * advance time with Run. Ad counters are static and survive between tests, so they are compared
 * with their values before the clicks.
 */
using System.Linq;
using GoogleMobileAds.Api;
using StartApp;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class RaceTests
{
	/// <summary>
	/// Play.Get takes the first object with that name that carries the component.
	/// </summary>
	static Statistics Racer(string name) => Get<Statistics>(name);

	static string[] Texts(params string[] names) => names.Select(Text).ToArray();

	/// <summary>
	/// The track scene after its first frames, with the player found.
	/// </summary>
	static RaceUI OpenTrack(System.Action before = null)
	{
		Open("Harbour", before);
		// Open has already run one frame; this second Step is the one the readout tests rely on
		// before RaceUI.instance is used.
		EngineLoop.Step();
		return RaceUI.instance;
	}

	[Fact]
	public void RanksGoByLapThenCheckpointWithKnockedOutRacersLast()
	{
		// Opponent1 and Player share lap 2, and checkpoint 4 puts Opponent1 ahead; Opponent2 leads
		// on laps but, knocked out, ranks last and is left out of currentRacers, while totalRacers
		// still counts it.
		OpenTrack();
		Racer("Player").lap = 2;
		Racer("Opponent1").lap = 2;
		Racer("Opponent1").checkpoint = 4;
		Racer("Opponent2").lap = 3;
		Racer("Opponent2").knockedOut = true;
		EngineLoop.Step();
		Assert.Equal(new[] { "Opponent1", "Player", "Opponent2" }, RankManager.instance.racerRanks.Select(r => r.racer.name));
		Assert.Equal(new[] { 2, 1, 3 }, new[] { "Player", "Opponent1", "Opponent2" }.Select(n => Racer(n).rank));
		Assert.Equal(3, RankManager.instance.totalRacers);
		Assert.Equal(2, RankManager.instance.currentRacers);
	}

	[Fact]
	public void SpeedTrapRanksBySpeedRecord()
	{
		// In SpeedTrap, lap 3 gives the player no lead; only speedRecord counts, and that value
		// lives on the racerRanks entries, not on Statistics.
		OpenTrack(() => PlayerPrefs.SetString("RaceType", "SpeedTrap"));
		Racer("Player").lap = 3;
		RankManager.instance.racerRanks.Single(r => r.racer.name == "Opponent2").speedRecord = 140;
		RankManager.instance.racerRanks.Single(r => r.racer.name == "Opponent1").speedRecord = 120;
		EngineLoop.Step();
		Assert.Equal(new[] { 3, 2, 1 }, new[] { "Player", "Opponent1", "Opponent2" }.Select(n => Racer(n).rank));
		// The format has two spaces after the position and three before the bracketed speed.
		Assert.Equal("1.  Opponent2   [140 mph]", Text("Standing1"));
		Assert.Equal("3.  Player   [0 mph]", Text("Standing3"));
	}

	[Fact]
	public void TheMenusChoicesReachTheRace()
	{
		Open("Menu");
		// Two LapsUp make 5 laps, and two RaceTypeUp move Circuit to TimeTrial; the waits let the
		// track scene load and run its first frames.
		Do("click Tracks", "click LapsUp", "click LapsUp", "click RaceTypeUp", "click RaceTypeUp", "click Race", "wait 0.3", "wait 0.1");
		Assert.Equal(RaceManager.RaceType.TimeTrial, RaceManager.instance._raceType);
		Assert.Equal(5, RaceManager.instance.totalLaps);
		Racer("Player").lap = 1;
		Do("wait 0.1");
		// TimeTrial shows the lap without a total.
		Assert.Equal("Laps  1", Text("Lap"));

		// The race settings come from saved data, so setting them before Open gives the same
		// result without the menu.
		Open("Harbour", () => { PlayerPrefs.SetString("RaceType", "Checkpoints"); PlayerPrefs.SetInt("Laps", 7); });
		Assert.Equal(RaceManager.RaceType.Checkpoints, RaceManager.instance._raceType);
		Assert.Equal(7, RaceManager.instance.totalLaps);
	}

	[Fact]
	public void ReadOutsFollowTheRaceType()
	{
		OpenTrack(() => PlayerPrefs.SetString("BestTimeHarbour", "00:58:20"));
		Statistics player = Racer("Player");
		player.lap = 2;
		player.checkpoint = 1;
		// Two entries on player.checkpoints give the 2 in "CP 1/2" further down.
		player.checkpoints.AddRange(new[] { player.transform, player.transform });
		player.currentLapTime = "00:31:10";
		player.totalRaceTime = "01:40:00";
		player.goingWrongway = true;
		EngineLoop.Step();
		// With the player on lap 2 and the opponents on lap 0, the player is first of 3; Last
		// shows dashes because no previous lap time is set.
		Assert.Equal(new[] { "Pos 1/3", "Laps  2/3", "Current 00:31:10", "Last  --:--:--", "Best 00:58:20", "Total 01:40:00", "Wrong Way ! " },
			Texts("Rank", "Lap", "CurrentLapTime", "LastLapTime", "BestLapTime", "TotalTime", "WrongWay"));

		player.prevLapTime = "00:45:00";
		player.goingWrongway = false;
		RaceManager.instance._raceType = RaceManager.RaceType.TimeTrial;
		// Clearing saved data removes the best time, so Best falls back to dashes.
		PlayerPrefs.DeleteAll();
		EngineLoop.Step();
		Assert.Equal(new[] { "Laps  2", "Last 00:45:00", "Best  --:--:--", "" }, Texts("Lap", "LastLapTime", "BestLapTime", "WrongWay"));

		RaceManager.instance._raceType = RaceManager.RaceType.Checkpoints;
		EngineLoop.Step();
		// Checkpoints mode shows checkpoint progress and a single running time and blanks the
		// lap-time rows.
		Assert.Equal(new[] { "CP 1/2", "Time : 00:31:10", "", "", "" }, Texts("Lap", "CurrentLapTime", "LastLapTime", "BestLapTime", "TotalTime"));
	}

	[Fact]
	public void StandingsShowTheRanksDuringTheRaceAndTheResultsAfter()
	{
		OpenTrack();
		Racer("Opponent2").lap = 1;
		EngineLoop.Step();
		// Player and Opponent1 are tied at lap 0; the expected order puts Player second.
		Assert.Equal(new[] { "1.  Opponent2", "2.  Player", "3.  Opponent1" }, Texts("Standing1", "Standing2", "Standing3"));
		Assert.Equal(new[] { "", "", "" }, Texts("Name1", "Time1", "Pos1"));

		Racer("Opponent2").finishedRace = true;
		Racer("Opponent2").totalRaceTime = "02:10:00";
		Racer("Opponent1").knockedOut = true;
		RaceManager.instance.raceCompleted = true;
		EngineLoop.Step();
		// The results rows show total time for a finisher, "Running..." for a racer still out and
		// "Knocked out" for a knocked-out one, whom Player outranks.
		Assert.Equal(new[] { "1", "Opponent2", "02:10:00", "2", "Player", "Running...", "3", "Opponent1", "Knocked out" },
			Texts("Pos1", "Name1", "Time1", "Pos2", "Name2", "Time2", "Pos3", "Name3", "Time3"));
	}

	[Fact]
	public void ASingleRacerGetsNoStandingsRows()
	{
		EngineLoop.Reset();
		Scenes.Open("Harbour");
		// Opponents are switched off before any frame runs, since Scenes.Open is not followed by a
		// Step.
		GameObject.Find("Opponent1").SetActive(false);
		GameObject.Find("Opponent2").SetActive(false);
		EngineLoop.Run(0.06f);
		Assert.Equal("Pos 1/1", Text("Rank"));
		Assert.Equal("", Text("Standing1"));
	}

	[Fact]
	public void VehicleReadOutsForACarAMotorbikeAndABike()
	{
		RaceUI ui = OpenTrack();
		GameObject player = GameObject.Find("Player");
		Car_Controller car = player.GetComponent<Car_Controller>();
		car.currentSpeed = 100;
		car.currentGear = 3;
		car.nitroCapacity = 0.4f;
		EngineLoop.Step();
		Assert.Equal(new[] { "100 mph", "Gear 3" }, Texts("Speed", "Gear"));
		// 180 times 100 over 160 is 112.5, times 0.85 is 95.625, less 20 is 75.625, and negated
		// gives -75.625.
		Assert.Equal(-75.625f, ui.needle.transform.eulerAngles.z, 3);
		Assert.Equal(0.4f, ui.nitroBar.fillAmount);
		Assert.Equal("100 MPH", Get<TextMesh>("3DSpeedText").text);

		// With a motorbike controller added beside the car, the readouts are expected to follow
		// the motorbike.
		Motorbike_Controller motorbike = player.AddComponent<Motorbike_Controller>();
		motorbike.currentSpeed = 250;
		motorbike.currentGear = 5;
		motorbike.nitroCapacity = 0.9f;
		EngineLoop.Step();
		Assert.Equal(new[] { "250 mph", "Gear 5" }, Texts("Speed", "Gear"));
		// The formula above would give -219.0625 at 250, so the needle is expected to stop at
		// -160.
		Assert.Equal(-160f, ui.needle.transform.eulerAngles.z, 3);
		Assert.Equal(0.9f, ui.nitroBar.fillAmount);
		Assert.Equal("250 MPH", Get<TextMesh>("3DSpeedText").text);

		BikeControl bike = player.AddComponent<BikeControl>();
		bike.speed = 20.8f;
		bike.currentGear = 2;
		EngineLoop.Step();
		// A speed of 20.8 shows as 20, so the shown speed is cut, not rounded.
		Assert.Equal(new[] { "20 mph", "Gear 2" }, Texts("Speed", "Gear"));
		Assert.Equal(-(-20 + 180 * 20.8f / 160 * 0.85f), ui.needle.transform.eulerAngles.z, 3);
	}

	[Fact]
	public void ReadOutsWaitWhileNoPlayerIsFound()
	{
		EngineLoop.Reset();
		Scenes.Open("Harbour");
		GameObject player = GameObject.Find("Player");
		// Without the Player tag no player is found; the error stream is captured to check that
		// the readouts wait without writing any error.
		player.tag = "Untagged";
		System.IO.TextWriter console = System.Console.Error;
		System.IO.StringWriter errors = new System.IO.StringWriter();
		System.Console.SetError(errors);
		EngineLoop.Run(0.06f);
		System.Console.SetError(console);
		Assert.Equal("", errors.ToString());
		player.tag = "Player";
		EngineLoop.Run(0.06f);
		Assert.Equal("Pos 1/3", Text("Rank"));
	}

	[Fact]
	public void OnePanelAtATimeByPriority()
	{
		RaceUI ui = OpenTrack();
		RaceManager race = RaceManager.instance;
		Assert.Equal(new[] { "RacePanel" }, Panels());
		race.racePaused = true;
		// The expected panels give the order replay, knockout, race complete, pause, race, with
		// one panel shown at a time.
		ui.HandlePanelActivation();
		Assert.Equal(new[] { "PausePanel" }, Panels());
		race.raceCompleted = true;
		ui.HandlePanelActivation();
		Assert.Equal(new[] { "RaceCompletePanel" }, Panels());
		race.raceKO = true;
		ui.HandlePanelActivation();
		Assert.Equal(new[] { "KnockoutPanel" }, Panels());
		race.viewingReplay = true;
		ui.HandlePanelActivation();
		Assert.Equal(new[] { "ReplayPanel" }, Panels());
	}

	[Fact]
	public void PauseButtonIsWiredAfterTwoSecondsAndStopsTime()
	{
		OpenTrack();
		// Before two seconds have passed, the pause button does nothing.
		Do("click Pause_UI");
		Assert.Equal(new[] { "RacePanel" }, Panels());
		Do("wait 2", "click Pause_UI");
		Assert.Equal(new[] { "PausePanel" }, Panels());
		Assert.Equal(0, Time.timeScale);
		float time = Time.time;
		Do("wait 1");
		// With timeScale at 0, a waited second leaves Time.time unchanged.
		Assert.Equal(time, Time.time);
		Do("click Resume");
		Assert.Equal(new[] { "RacePanel" }, Panels());
		Assert.Equal(1, Time.timeScale);
		Assert.False(RaceManager.instance.racePaused);
	}

	[Fact]
	public void RestartShowsTheAdUnpausesAndReloadsTheScene()
	{
		RaceUI ui = OpenTrack();
		int interstitials = InterstitialAd.timesShown;
		int startApps = StartAppWrapper.timesShown;
		// Restart from the pause panel is expected to show one interstitial and no StartApp ad.
		Do("wait 2", "click Pause_UI", "click Restart");
		Assert.Equal(interstitials + 1, InterstitialAd.timesShown);
		Assert.Equal(startApps, StartAppWrapper.timesShown);
		Assert.Equal(1, Time.timeScale);
		// A new RaceUI instance shows that the scene was rebuilt.
		Assert.NotSame(ui, RaceUI.instance);
		Assert.Equal("Harbour", SceneManager.GetActiveScene().name);
		Assert.Equal(new[] { "RacePanel" }, Panels());

		RaceManager.instance.raceCompleted = true;
		RaceUI.instance.HandlePanelActivation();
		// Restart from the race-complete panel is expected to show both ad kinds.
		Do("click Restart");
		Assert.Equal(interstitials + 2, InterstitialAd.timesShown);
		Assert.Equal(startApps + 1, StartAppWrapper.timesShown);
		Assert.False(RaceManager.instance.raceCompleted);
	}

	[Fact]
	public void ExitUnpausesFadesToBlackThenLoadsTheMenu()
	{
		RaceUI ui = OpenTrack();
		Do("wait 2.5", "click Pause_UI", "click Exit");
		Assert.Equal(1, Time.timeScale);
		Do("wait 0.5");
		// Alpha near 0.5 after half a second suggests a fade of about one second before the menu
		// loads.
		Assert.InRange(ui.screenFade.color.a, 0.4f, 0.6f);
		Assert.Equal("Harbour", SceneManager.GetActiveScene().name);
		Do("wait 0.6");
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
		Assert.Equal(new[] { "MainPanel" }, Panels());

		ui = OpenTrack();
		// With fadeOnExit off, the menu loads on the next frame.
		ui.fadeOnExit = false;
		ui.Exit();
		EngineLoop.Step();
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void RaceInfoShowsForItsTimeAndDropsASecondMessage()
	{
		RaceUI ui = OpenTrack();
		ui.ShowRaceInfo("Final lap!", 1);
		// The second message arrives while the first still shows, so it is dropped.
		ui.ShowRaceInfo("Wrong way", 1);
		Do("wait 0.9");
		Assert.Equal("Final lap!", Text("RaceInfo"));
		// The one-second display has ended by 1.1 seconds, which leaves the text empty.
		Do("wait 0.2");
		Assert.Equal("", Text("RaceInfo"));

		ui.SetRewardText("1,500", "Muscle", "Desert");
		Assert.Equal("Race Rewards  : \nCurrency - $1,500\nCar Unlock - Muscle\nTrack Unlock - Desert", Text("Reward"));
	}

	[Fact]
	public void ReplayBarFollowsTheReplay()
	{
		OpenTrack();
		RaceManager.instance.viewingReplay = true;
		ReplayManager.instance.maxProgress = 120;
		ReplayManager.instance.progress = 30;
		EngineLoop.Step();
		// The fill is progress over maxProgress: 30 over 120 gives 0.25, and 90 over 120 gives
		// 0.75.
		Assert.Equal(0.25f, Get<Image>("ReplayProgress").fillAmount);
		ReplayManager.instance.progress = 90;
		EngineLoop.Step();
		Assert.Equal(0.75f, Get<Image>("ReplayProgress").fillAmount);
	}

	[Fact]
	public void TheScreenFadesInFromBlackAtTheStart()
	{
		RaceUI ui = OpenTrack();
		Assert.InRange(ui.screenFade.color.a, 0.95f, 1f);
		Do("wait 1");
		// Alpha near 0.5 after one second and at or below 0 after 2.1 points to a fade-in of about
		// two seconds.
		Assert.InRange(ui.screenFade.color.a, 0.45f, 0.55f);
		Do("wait 1.1");
		Assert.True(ui.screenFade.color.a <= 0);
	}
}

/*
 * Drives the menu scene through Play's Open and Do commands and checks which panels show, the
 * texts and images they carry, and the values left in PlayerPrefs. Every test begins with Open,
 * which resets the engine and the saved data, so a test never sees keys written by another.
 * Persistence is checked by reloading with EngineLoop.Load and one Step, then reading the rebuilt
 * scene. Static counters such as InterstitialAd.timesShown survive Open, so they are compared
 * against the count taken before the clicks.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void ProgramStartsOnTheMainPanelWithTheCurrency()
	{
		Open("Menu");
		string shown = Host.Show();
		Assert.Contains("scene: Menu", shown);
		// Carriage returns are stripped and the newline is required, so the panels line must end
		// right after MainPanel; a second active panel listed after it would fail.
		Assert.Contains("panels: MainPanel\n", shown.Replace("\r", ""));
		Assert.Contains("Currency: $ 0", shown);
	}

	[Fact]
	public void PanelsOpenAndBackReturnsThenQuits()
	{
		Open("Menu");
		foreach(var (button, panel) in new[] { ("Vehicles", "VehiclePanel"), ("Tracks", "TrackPanel"), ("Settings", "SettingsPanel") })
		{
			Do("click " + button);
			Assert.Equal(new[] { panel }, Panels());
			Do("click Back");
			Assert.Equal(new[] { "MainPanel" }, Panels());
		}
		// The first three Back clicks only close sub-panels; quitting is requested only by Back
		// from the main panel.
		Assert.False(EngineLoop.quitRequested);
		Do("click Back");
		Assert.True(EngineLoop.quitRequested);

		// Open resets the engine, so quitRequested starts false again before Escape is tested.
		Open("Menu");
		Do("key Escape");
		Assert.True(EngineLoop.quitRequested);
	}

	[Fact]
	public void VehicleBrowsingStaysInBoundsAndShowsTheChosenVehicle()
	{
		Open("Menu");
		// The vehicle order is Roadster, Muscle, Hyper; one Next from the first vehicle reaches
		// Muscle.
		Do("click Vehicles", "click Next");
		Assert.Equal("Muscle", Text("VehicleName"));
		Assert.Equal("$ 12,000", Text("VehiclePrice"));
		Assert.Equal(0.8f, Get<Image>("TopSpeedBar").fillAmount);
		Assert.Equal(0.5f, Get<Image>("HandlingBar").fillAmount);
		Assert.True(Shown("Buy") && !Shown("Select") && Get<Image>("VehicleLocked").enabled);
		// From Muscle, the first RightArrow reaches Hyper and the second must leave it there,
		// since Hyper is last.
		Do("key RightArrow", "key RightArrow", "wait 1");
		Assert.Equal("Hyper", Text("VehicleName"));
		Assert.True(Shown("HyperModel") && !Shown("MuscleModel") && !Shown("RoadsterModel"));
		float angle = Get<Transform>("HyperModel").eulerAngles.y;
		Do("wait 1");
		// The model is expected to turn 2 degrees about y per waited second, checked to two
		// decimal places.
		Assert.Equal(angle + 2, Get<Transform>("HyperModel").eulerAngles.y, 2);
		// Prev goes Hyper to Muscle, the first LeftArrow reaches Roadster and the second stays
		// there; Roadster starts unlocked, so it has no price and offers Select.
		Do("click Prev", "key LeftArrow", "key LeftArrow", "wait 0.1");
		Assert.Equal("Roadster", Text("VehicleName"));
		Assert.Equal("", Text("VehiclePrice"));
		Assert.True(Shown("Select") && !Shown("Buy") && !Get<Image>("VehicleLocked").enabled);
	}

	[Fact]
	public void BuyingTakesThePriceAndUnlocksForGoodOnlyWhenAffordable()
	{
		Open("Menu", () => PlayerPrefs.SetInt("Currency", 20345));
		// Muscle costs 12,000, so 20,345 leaves 8,345; Hyper then costs more than 8,345, so its
		// Buy changes nothing.
		Do("click Vehicles", "click Next", "click Buy");
		Assert.Equal("$ 8,345", Text("Currency"));
		Assert.True(Shown("Select") && !Shown("Buy"));
		Do("click Next", "click Buy");
		Assert.Equal("$ 8,345", Text("Currency"));
		Assert.True(Shown("Buy"));

		EngineLoop.Load("Menu");
		EngineLoop.Step();
		Do("click Vehicles", "click Next");
		Assert.Equal("$ 8,345", Text("Currency"));
		Assert.True(Shown("Select"));
	}

	[Fact]
	public void SelectSavesTheVehicleAndBackWithoutSelectReturnsToIt()
	{
		// Select stores the zero-based index, so Muscle, the second vehicle, saves as 1.
		Open("Menu", () => PlayerPrefs.SetInt("Muscle", 1));
		Do("click Vehicles", "click Next", "click Select");
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerVehicleIndex"));
		Assert.Equal(new[] { "MainPanel" }, Panels());
		// Browsing to Hyper and leaving with Back must not change the choice; reopening the panel
		// returns to the saved Muscle.
		Do("click Vehicles", "click Next", "click Back", "click Vehicles");
		Assert.Equal("Muscle", Text("VehicleName"));
		Assert.True(Shown("MuscleModel") && !Shown("HyperModel"));
	}

	[Fact]
	public void TrackBrowsingShowsTheTrackAndKeepsItsSetupInBounds()
	{
		// The best time is read from a key made of "BestTime" and the track name.
		Open("Menu", () => PlayerPrefs.SetString("BestTimeHarbour", "01:02:03"));
		Do("click Tracks");
		Assert.Equal(new[] { "Harbour", "Circuit", "3", "4", "01:02:03" },
			new[] { "TrackName", "RaceType", "Laps", "Opponents", "BestTime" }.Select(Text));
		Assert.Equal("Harbour", Get<Image>("TrackImage").sprite.name);
		Assert.True(Get<Button>("Race").interactable && !Get<Image>("TrackLocked").enabled);

		// Laps go 3, 2, 1, 1, 2, so 1 is the floor; opponents go 4, 5, 5, so 5 is the ceiling, and
		// six downs from 5 stop at 0.
		Do("click LapsDown", "click LapsDown", "click LapsDown", "click LapsUp", "click OpponentsUp", "click OpponentsUp");
		Assert.Equal("2", Text("Laps"));
		Assert.Equal("5", Text("Opponents"));
		for(int i=0; i<6; i++)
			Do("click OpponentsDown");
		Assert.Equal("0", Text("Opponents"));
		Do("click RaceTypeUp");
		Assert.Equal("LapKnockout", Text("RaceType"));
		// Circuit is the first type, so the second down stays there and the up returns to
		// LapKnockout.
		Do("click RaceTypeDown", "click RaceTypeDown", "click RaceTypeUp");
		Assert.Equal("LapKnockout", Text("RaceType"));
		// Five ups stop at the last type, so one down lands on the type before it, SpeedTrap.
		for(int i=0; i<5; i++)
			Do("click RaceTypeUp");
		Do("click RaceTypeDown");
		Assert.Equal("SpeedTrap", Text("RaceType"));

		// Desert is locked, so Race is not interactable and clicking it leaves the track panel
		// open.
		Do("click Next", "click Next");
		Assert.Equal(new[] { "Desert", "Checkpoints", "" }, new[] { "TrackName", "RaceType", "BestTime" }.Select(Text));
		Assert.True(!Get<Button>("Race").interactable && Get<Image>("TrackLocked").enabled);
		Do("click Race");
		Assert.Equal(new[] { "TrackPanel" }, Panels());
	}

	[Fact]
	public void SettingsApplyAtOnceExcludeEachOtherAndAreSavedOnBack()
	{
		Open("Menu");
		Do("click Settings");
		Assert.Equal(1f, Get<Slider>("Volume").value);
		Assert.True(Get<Toggle>("Touch").isOn && !Get<Toggle>("Tilt").isOn);
		// The volume reaches AudioListener.volume at once, before Back.
		Do("set Volume 0.25", "set PlayerName Ana Lima", "click Tilt");
		Assert.Equal(0.25f, AudioListener.volume);
		Assert.True(Get<Toggle>("Tilt").isOn && !Get<Toggle>("Touch").isOn);
		// Clicking the Tilt toggle that is already on leaves it on, so one control type stays
		// chosen.
		Do("click Tilt");
		Assert.True(Get<Toggle>("Tilt").isOn);
		Do("click Back");

		EngineLoop.Load("Menu");
		EngineLoop.Step();
		Assert.Equal("Ana Lima", Get<InputField>("PlayerName").text);
		Assert.Equal(0.25f, Get<Slider>("Volume").value);
		Assert.True(Get<Toggle>("Tilt").isOn && !Get<Toggle>("Touch").isOn);
		Assert.Equal("Tilt", PlayerPrefs.GetString("MobileControlType"));
	}

	[Fact]
	public void StartingARaceSavesTheChoicesShowsTheAdAndLoadsTheTrackWithABar()
	{
		Open("Menu", () => PlayerPrefs.SetInt("Hyper", 1));
		int ads = InterstitialAd.timesShown;
		// LapsUp makes 4 laps, OpponentsDown makes 3 opponents and RaceTypeUp moves Circuit to
		// LapKnockout, matching the saved values checked below.
		Do("click Vehicles", "click Next", "click Next", "click Select", "click Tracks", "click LapsUp", "click OpponentsDown", "click RaceTypeUp", "click Race");
		Assert.Equal(ads + 1, InterstitialAd.timesShown);
		Assert.Equal(new[] { "LoadingPanel" }, Panels());
		Assert.Equal("HyperCar", PlayerPrefs.GetString("PlayerVehicle"));
		Assert.Equal("LapKnockout", PlayerPrefs.GetString("RaceType"));
		Assert.Equal(3, PlayerPrefs.GetInt("Opponents"));
		Assert.Equal(4, PlayerPrefs.GetInt("Laps"));
		// Half the loading progress is expected after 0.1 seconds, and the track scene by 0.3.
		Do("wait 0.1");
		Assert.Equal("50%", Text("LoadingPercent"));
		Assert.Equal(0.5f, Get<Image>("LoadingBar").fillAmount, 3);
		Do("wait 0.2");
		Assert.Equal("Harbour", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Assert.Equal(new[] { "RacePanel" }, Panels());
	}

	[Fact]
	public void ClearingDataKeepsOnlyTheInspectorUnlocks()
	{
		Open("Menu", () => { PlayerPrefs.SetInt("Currency", 500); PlayerPrefs.SetInt("Muscle", 1); PlayerPrefs.SetInt("Desert", 1); });
		Do("click Settings", "click ClearData");
		Assert.Equal("$ 0", Text("Currency"));
		// Roadster and Harbour return to 1 after clearing, while the purchased Muscle and Desert
		// fall back to 0.
		Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { "Roadster", "Muscle", "Harbour", "Desert" }.Select(PlayerPrefs.GetInt));
		Do("click Back", "click Vehicles", "click Next");
		Assert.True(Shown("Buy"));
	}

	[Fact]
	public void TheButtonSoundPlaysOnEachCallThatAsksForIt()
	{
		Open("Menu");
		AudioSource sound = Get<AudioSource>("Button");
		Do("click Vehicles", "click Next", "click Buy", "click Prev", "click Select", "click Tracks", "click LapsUp", "click OpponentsUp", "click RaceTypeUp");
		// Eight of the nine clicks play the button sound.
		Assert.Equal(8, sound.timesPlayed);
	}
}

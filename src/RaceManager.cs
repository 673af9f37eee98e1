using UnityEngine;
using System;

/// <summary>
/// Holds the race's type, laps and state flags, and pauses the race.
/// </summary>
public class RaceManager : MonoBehaviour
{
	public static RaceManager instance;

	/// <summary>
	/// In the order of MenuManager.AddRaceType.
	/// </summary>
	public enum RaceType
	{
		Circuit,
		LapKnockout,
		TimeTrial,
		SpeedTrap,
		Checkpoints
	}

	public RaceType _raceType;
	public int totalLaps = 3;
	public bool racePaused;
	public bool raceCompleted;
	public bool raceKO;
	public bool viewingReplay;

	void Awake()
	{
		instance = this;
		// The choices MenuManager.LoadTrack saved for this race, when there are any.
		if(PlayerPrefs.HasKey("RaceType"))
			_raceType = (RaceType)Enum.Parse(typeof(RaceType), PlayerPrefs.GetString("RaceType"));
		if(PlayerPrefs.HasKey("Laps"))
			totalLaps = PlayerPrefs.GetInt("Laps");
	}

	/// <summary>
	/// Toggles the pause, stops time while paused and shows the matching panel.
	/// </summary>
	public void PauseRace()
	{
		racePaused = !racePaused;
		Time.timeScale = racePaused ? 0 : 1;
		RaceUI.instance.HandlePanelActivation();
	}
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One racer's race state, as RankManager and RaceUI read it.
/// </summary>
public class Statistics : MonoBehaviour
{
	/// <summary>
	/// 1 is first; RankManager writes it every frame.
	/// </summary>
	public int rank;
	public int lap;
	public int checkpoint;
	public List<Transform> checkpoints = new List<Transform>();
	public string currentLapTime = string.Empty;
	public string prevLapTime = string.Empty;
	public string totalRaceTime = string.Empty;
	public bool goingWrongway;
	public bool finishedRace;
	public bool knockedOut;
}

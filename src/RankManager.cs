using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Ranks the racers every frame, best first, and writes each racer's Statistics.rank.
/// </summary>
public class RankManager : MonoBehaviour
{
	public static RankManager instance;

	[Serializable]
	public class RacerRank
	{
		public GameObject racer;
		/// <summary>
		/// The racer's top speed through the speed traps, in mph.
		/// </summary>
		public float speedRecord;
	}

	public List<RacerRank> racerRanks = new List<RacerRank>();
	public int totalRacers;
	public int currentRacers;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		foreach(Statistics racer in FindObjectsOfType(typeof(Statistics)))
			racerRanks.Add(new RacerRank { racer = racer.gameObject });
	}

	void Update()
	{
		// Knocked-out racers go last. A SpeedTrap race ranks by speed record, the others by lap,
		// then checkpoint.
		bool speedTrap = RaceManager.instance._raceType == RaceManager.RaceType.SpeedTrap;
		racerRanks = racerRanks
			.OrderBy(r => Stats(r).knockedOut)
			.ThenByDescending(r => speedTrap ? r.speedRecord : Stats(r).lap)
			.ThenByDescending(r => speedTrap ? 0 : Stats(r).checkpoint)
			.ToList();

		for(int i=0; i<racerRanks.Count; i++)
			Stats(racerRanks[i]).rank = i + 1;

		totalRacers = racerRanks.Count;
		currentRacers = racerRanks.Count(r => !Stats(r).knockedOut);
	}

	static Statistics Stats(RacerRank r)
	{
		return r.racer.GetComponent<Statistics>();
	}
}

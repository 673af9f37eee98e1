using UnityEngine;

/// <summary>
/// The replay's position, in recorded frames, as the race screen's progress bar reads it.
/// </summary>
public class ReplayManager : MonoBehaviour
{
	public static ReplayManager instance;
	public int progress;
	public int maxProgress;

	void Awake()
	{
		instance = this;
	}
}

using UnityEngine;

/// <summary>
/// A car's driving state, as the race screen reads it.
/// </summary>
public class Car_Controller : MonoBehaviour
{
	/// <summary>
	/// In mph.
	/// </summary>
	public int currentSpeed;
	public int currentGear;
	/// <summary>
	/// From 0 (empty) to 1 (full).
	/// </summary>
	public float nitroCapacity;
}

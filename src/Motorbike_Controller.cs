using UnityEngine;

/// <summary>
/// A motorbike's driving state, as the race screen reads it.
/// </summary>
public class Motorbike_Controller : MonoBehaviour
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

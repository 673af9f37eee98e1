using UnityEngine;

/// <summary>
/// A bike's driving state, as the race screen reads it.
/// </summary>
public class BikeControl : MonoBehaviour
{
	/// <summary>
	/// In mph.
	/// </summary>
	public float speed;
	public int currentGear;
}

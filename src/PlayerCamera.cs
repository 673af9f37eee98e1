using UnityEngine;

/// <summary>
/// Marks the player's camera. CameraSwitcher finds it and uses its Camera first.
/// </summary>
public class PlayerCamera : MonoBehaviour
{
}

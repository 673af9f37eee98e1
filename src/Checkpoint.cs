/*
 * Tags a checkpoint with its kind and a time value to add.
 */
using UnityEngine;

public class Checkpoint : MonoBehaviour
{
	public CheckpointType checkpointType;
	
	public float timeToAdd = 10f;
	
	public enum CheckpointType
	{
		Speedtrap,
		TimeCheckpoint
	}
}

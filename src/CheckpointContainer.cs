using UnityEngine;

/// <summary>
/// Add all your checkpoints as child of this gameobject for checkpoints connecting feature.
/// </summary>
[ExecuteInEditMode]
public class CheckpointContainer : MonoBehaviour
{
	/// <summary>
	/// The checkpoints.
	/// </summary>
	[HideInInspector]
	public Transform[] checkpoints;

	/// <summary>
	/// Runs in the editor too. Every descendant except this object must carry a Checkpoint, since
	/// its type is read without a null check.
	/// </summary>
	void Update ()
	{
		Transform[] allChildren = GetComponentsInChildren<Transform>();
		
		// GetComponentsInChildren includes this container itself, first in the array.
		checkpoints = new Transform[allChildren.Length];
		
		for(int i=0; i<checkpoints.Length; i++)
		checkpoints[i] = allChildren[i];
		
		foreach (Transform child in allChildren)
		{
			if(child != transform)
			{				
				if(child.GetComponent<Checkpoint>().checkpointType == Checkpoint.CheckpointType.Speedtrap)
				{
					child.name = "Checkpoint(SpeedTrap)";
				}
				if(child.GetComponent<Checkpoint>().checkpointType == Checkpoint.CheckpointType.TimeCheckpoint)
				{
					child.name = "Checkpoint(TimeCheckpoint)";
				}
				
			}
		}
	}
}

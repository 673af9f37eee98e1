using UnityEngine;

/// <summary>
/// Add this script as parent all the spawn points in the scene for AI
/// </summary>
[ExecuteInEditMode]
public class SpawnpointContainer : MonoBehaviour
{
	/// <summary>
	/// The spawnpoints.
	/// </summary>
	[HideInInspector]
	public Transform[] spawnpoints;
	
	public Color spawnpointColor = new Color(1,0,0,0.5f);

	void OnDrawGizmos ()
	{
		Gizmos.color = spawnpointColor;

		if(spawnpoints.Length > 0)
		{		
			// Starts at 1 because entry 0 is the container itself.
			for (int i=1; i < spawnpoints.Length; i++)
			{
				Gizmos.DrawSphere(spawnpoints[i].position, 0.5f);
			}
		}
	}
	
	
	void Update ()
	{
		Transform[] allChildren = GetComponentsInChildren<Transform>();
		
		spawnpoints = new Transform[allChildren.Length];
		
		for(int i=0; i<spawnpoints.Length; i++)
		spawnpoints[i] = allChildren[i];

		int count = 1;		
		
		foreach (Transform child in allChildren)
		{
			if(child != transform)
			{
				// Numbering starts at 01 and follows hierarchy order.
				child.name = (count++).ToString("00");
			}
		}
	}
}

using UnityEngine;

/// <summary>
/// Add this script as parent of all the path nodes in the scene.
/// </summary>
[ExecuteInEditMode]
public class PathCreator : MonoBehaviour
{
	/// <summary>
	/// The nodes.
	/// </summary>
	[HideInInspector]
	public Transform[] nodes;	
	Color pathColor = new Color(1,1,1,0.2f);
	Color nodeColor = Color.yellow;

	void OnDrawGizmos ()
	{
		Gizmos.color = nodeColor;		

		// Starts at 1 because entry 0 is the container itself, not a node.
		if(nodes.Length > 0)
		{		
			for (int i=1; i < nodes.Length; i++)
			{
				// Drawn one unit above the node.
				Gizmos.DrawSphere(new Vector3(nodes[i].position.x, nodes[i].position.y+1, nodes[i].position.z),0.75f);
			}
		}
	}
	
	
	void Update ()
	{
		Transform[] allChildren = GetComponentsInChildren<Transform>();
		
		nodes = new Transform[allChildren.Length];
		
		for(int i=0; i<nodes.Length; i++)
		nodes[i] = allChildren[i];
		
		for(int i=1; i<nodes.Length;i++)
		{
			// Subtracting down lifts each point one unit. Entry 0 is the container itself; the modulo
			// joins the last node back to the first to close the loop.
			Debug.DrawLine(nodes[i].position - Vector3.down, nodes[i%(nodes.Length-1)+1].position - Vector3.down, pathColor);
		}

		int count = 0;		
		
		foreach (Transform child in allChildren)
		{
			if(child != transform)
			{
				// Names follow hierarchy order as 000, 001, 002, so sibling order defines the path
				// order.
				child.name = (count++).ToString("000");
			}
		}
	}
}

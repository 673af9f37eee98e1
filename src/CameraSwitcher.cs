/*
 * Collects the PlayerCamera's camera, if one exists, followed by every camera under this object,
 * and keeps only the selected one enabled along with its AudioListener. The V key and an on-screen
 * icon button both step through the list in order, wrapping back to the first. On destroy, the
 * first camera is switched back on.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Enable/Disable cameras at runtime. This script will automatically detect all cameras in the hiearachy at runtime.
/// </summary>
public class CameraSwitcher : MonoBehaviour
{
	int index;
	Texture cameraIcon;
	List<Camera> cameras = new List<Camera>();
		
	void Start ()
	{
		if(FindObjectOfType(typeof(PlayerCamera)))
		{
			PlayerCamera p = FindObjectOfType(typeof(PlayerCamera)) as PlayerCamera;	
			cameras.Add(p.GetComponent<Camera>());
		}
			
		if(transform.GetComponentInChildren<Camera>())
		{
			Camera[] c = transform.GetComponentsInChildren<Camera>();
			
			foreach(Camera cam in c)
			{
				cameras.Add(cam);
				cam.depth = -1;
			}
		}
		
		EnableCamera(0);
		cameraIcon = Resources.Load("cam") as Texture;
	}
	
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.V))
		SwitchCamera();
	}
	
	public void SwitchCamera()
	{
		index ++;
		
		// With three cameras, index 2 advances to 3 and wraps back to 0.
		if(index >= cameras.Count)
		{
			index = 0;
		}
		
		EnableCamera(index);
	}
	
	public void EnableCamera(int cameraIndex)
	{
		for(int i=0; i<cameras.Count; i++)
		{
			if(i == cameraIndex)
			{
				cameras[i].enabled = true;
				// Every listed camera must carry an AudioListener, because the GetComponent result
				// is used without a check.
				cameras[i].GetComponent<AudioListener>().enabled = true;				
			}
			else
			{
				cameras[i].enabled = false;
				cameras[i].GetComponent<AudioListener>().enabled= false;
			}
		}		
	}
	
	void OnDestroy()
	{
		if(cameras.Count == 0 || !cameras[0])
		return;
		
		cameras[0].GetComponent<AudioListener>().enabled = true;
		cameras[0].enabled = true;
	}
	
	void OnGUI()
	{
		GUIStyle emptyStyle = new GUIStyle();
	
	if(GUI.Button(new Rect(Screen.width - 100, Screen.height/2 - 210, 100, 100), cameraIcon, emptyStyle))
	{
		SwitchCamera();
	}		
	}
}

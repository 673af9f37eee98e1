/*
 * Continuously fades the attached Text's alpha up and down, and pauses while the text is disabled
 * or empty.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Provides blinks effect to the text.
/// </summary>
[RequireComponent(typeof(Text))]
public class TextAlpha : MonoBehaviour
{
	
	private Text text;
	public float fadeSpeed = 2;

	void Start ()
	{
		text = GetComponent<Text>();
	}
	
	void Update ()
	{
		if(!text.enabled || text.text == string.Empty)
		return;
		
        Color newColor = text.color;
        // PingPong rises from 0 to 1 and falls back; at fadeSpeed 2, one full blink takes one
        // second.
        newColor.a = Mathf.PingPong(Time.time * fadeSpeed, 1);

        text.color = newColor;
	}
}

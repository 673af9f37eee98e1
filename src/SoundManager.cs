using UnityEngine;

/// <summary>
/// Plays the game's sounds: each is an AudioSource on a child object named after it.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;

	void Awake()
	{
		instance = this;
	}

	public void PlaySound(string soundName, bool oneShot)
	{
		AudioSource sound = transform.Find(soundName).GetComponent<AudioSource>();

		if(oneShot)
			sound.PlayOneShot(sound.clip);
		else
			sound.Play();
	}
}

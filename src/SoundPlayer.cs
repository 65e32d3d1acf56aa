using UnityEngine;

/// <summary>
/// Plays the game's one-shot sounds through the AudioSource on its object, "SoundPlayer".
/// </summary>
public class SoundPlayer : MonoBehaviour
{
	public AudioClip TimeClip;
	public AudioClip TurboClip;

	void TimeSnd()
	{
		GetComponent<AudioSource>().PlayOneShot(TimeClip);
	}

	void TurboSnd()
	{
		GetComponent<AudioSource>().PlayOneShot(TurboClip);
	}
}

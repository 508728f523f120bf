using UnityEngine;

/// <summary>
/// Plays the game's clips: 0, 1 and 2 for merges of one, two and three neighbours, 3 for a seed.
/// </summary>
public class AudioManage : MonoBehaviour {

	public AudioClip[] clips;
	public AudioSource source;

	public void playSound (int i)
	{
		source.PlayOneShot (clips [i]);
	}
}

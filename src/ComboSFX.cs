/*
 * Plays the AudioSource attached to its own GameObject, on request.
 */
using UnityEngine;

public class ComboSFX : MonoBehaviour
{
	// Methods.

	public void PlayComboReady()
	{
		GetComponent<AudioSource>().Play();
	}
}

/*
 * Repeatedly spins the object half a turn about Z using a DOTween rotation, starting a new spin
 * every delay seconds.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class LoaderAnimator : MonoBehaviour
{
	[SerializeField] private float duration = 0.3f;
	[SerializeField] private float delay = 2;
	private void Start()
	{
		StartCoroutine(Animation());
	}

	private IEnumerator Animation()
	{
		while (true)
		{
			// Reset first so each spin starts from zero rotation.
			transform.localRotation = Quaternion.identity;
			transform.DOLocalRotate(-180 * Vector3.forward, duration);
			yield return new WaitForSeconds(delay);
		}
	}
}

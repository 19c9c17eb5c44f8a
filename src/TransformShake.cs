/*
 * Snaps to a 15-degree tilt and eases back to upright over half a second.
 */
using UnityEngine;
using DG.Tweening;

public class TransformShake : MonoBehaviour
{
	// Methods.

	public void Shake()
	{
		transform.DOKill(true);
		transform.localRotation = Quaternion.Euler(0, 0, 15);
		transform.DOLocalRotate(Vector3.zero, 0.5f);
	}
}

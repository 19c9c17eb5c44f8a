/*
 * Squashes and stretches an object according to its velocity. Each frame it derives speed from the
 * change in position and scales up along the faster axes and down along the others. The result is
 * relative to the scale captured in Start.
 */
using System;
using UnityEngine;

public class SpeedScale : MonoBehaviour
{
	// Properties.

	[SerializeField, Range(0, 1)]
	private float strength;

	private Transform mTransform;
	private Vector3 baseScale;
	private Vector3 lastPosition;

	// Methods.

	private void Awake()
	{
		mTransform = transform;
	}

	private void Start()
	{
		baseScale = mTransform.localScale;
		lastPosition = mTransform.position;
	}

	private void Update()
	{
		// Velocity in units per second since the last frame; a paused frame keeps the scale.
		if (Time.deltaTime > 0)
		{
			mTransform.localScale = GetScale((mTransform.position - lastPosition) / Time.deltaTime);
		}
		lastPosition = mTransform.position;
	}

	// Private methods.

	private Vector3 GetScale(Vector3 speed)
	{
		speed = Absolute(speed);
		// Each axis gets its own speed minus the other two. With strength 1 and speed (2,0,0),
		// scaleVector is (2,-2,-2) and the factor is (1.2,0.8,0.8).
		Vector3 scaleVector = new Vector3(speed.x - speed.y - speed.z, speed.y - speed.x - speed.z, speed.z - speed.x - speed.y);

		return Vector3.Scale(0.1f * strength * scaleVector + Vector3.one, baseScale);
	}

	private static Vector3 Absolute(Vector3 v)
	{
		return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z));
	}
}

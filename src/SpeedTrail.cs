/*
 * Draws a motion trail with a SpriteRenderer. Each frame it measures how far the followed
 * transform moved, sets a target width of strength times speed, and eases the sprite size toward
 * it at rate speed × deltaTime. It also rotates the sprite along the motion. The followed
 * transform is positionTransform if assigned, otherwise this one, read in local or world space.
 * The renderer is hidden while its size is near zero.
 */
using UnityEngine;

public class SpeedTrail : MonoBehaviour
{
	// Properties.

	[SerializeField] private float strength;
	[SerializeField] private float speed;
	[Space]
	[SerializeField] private bool localSpace;
	[SerializeField] private Transform positionTransform;
	private SpriteRenderer mRenderer;
	private Transform mTransform;
	private Vector2 baseSize;
	private Vector3 lastPosition;
	private Vector2 targetSize = Vector2.zero;

	// Methods.

	private void Awake()
	{
		mTransform = transform;
		mRenderer = GetComponent<SpriteRenderer>();
	}

	private void Start()
	{
		baseSize = mRenderer.size;
		lastPosition = GetPosition();
		// Width starts at zero, so the trail is invisible until the object moves.
		mRenderer.size = new Vector2(0, baseSize.y);
	}

	private void Update()
	{
		Vector3 delta = GetPosition() - lastPosition;
		// Target width is strength times speed per second, and the height stays at base; a
		// paused frame keeps the last target.
		if (Time.deltaTime > 0)
		{
			targetSize = new Vector2(strength * (delta / Time.deltaTime).magnitude, baseSize.y);
		}

		// Rotation updates only for moves over 0.1 units per frame (0.01 squared), so tiny jitter
		// doesn't spin the trail. Moving straight up gives an angle of 90 and a rotation of -90°.
		if (delta.sqrMagnitude > 0.01f)
		{
			mTransform.rotation = Quaternion.Euler(0, 0, -Vector3.Angle(delta, Vector3.left) * Mathf.Sign(delta.y));
		}

		mRenderer.size = Vector2.Lerp(mRenderer.size, targetSize, Time.deltaTime * speed);

		// Hidden once the size's magnitude falls below 0.1.
		mRenderer.enabled = mRenderer.size.sqrMagnitude > 0.01f;

		lastPosition = GetPosition();
	}

	// Private methods.

	private Vector3 GetPosition()
	{
		if (localSpace)
		{
			return GetPositionTransform().localPosition;
		}
		else
		{
			return GetPositionTransform().position;
		}
	}

	private Transform GetPositionTransform()
	{
		if (positionTransform != null)
		{
			return positionTransform;
		}
		else
		{
			return mTransform;
		}
	}
}

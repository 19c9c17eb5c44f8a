using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// On Escape only the enabled button of the highest priority at or above 0 acts; of equal ones,
// the latest enabled.
public abstract class AndroidNativeButton : MonoBehaviour
{
	// Properties.

	private static List<AndroidNativeButton> buttons = new List<AndroidNativeButton>();
	private static int handledFrame = -1;

	// Methods.

	public virtual int GetPriority()
	{
		return 0;
	}

	protected abstract void OnBack();

	private void OnEnable()
	{
		buttons.Add(this);
	}

	private void OnDisable()
	{
		buttons.Remove(this);
	}

	private void Update()
	{
		if (!Input.GetKeyDown(KeyCode.Escape) || handledFrame == Time.frameCount)
		{
			return;
		}
		if (buttons.Where(button => button.GetPriority() >= 0).OrderBy(button => button.GetPriority()).LastOrDefault() == this)
		{
			handledFrame = Time.frameCount;
			OnBack();
		}
	}
}

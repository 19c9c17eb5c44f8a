using UnityEngine;
using UnityEngine.UI;

// Shows a number in its Text, at once or counting up to it.
public class ValueField : MonoBehaviour
{
	// Properties.

	private int value;
	private float shownValue;

	// Methods.

	public void SetValue(int value)
	{
		SetValue(value, false);
	}

	public void SetValue(int value, bool countUp)
	{
		this.value = value;
		if (!countUp)
		{
			shownValue = value;
		}
		Refresh();
	}

	public int GetValue()
	{
		return value;
	}

	private void Update()
	{
		shownValue = Mathf.Lerp(shownValue, value, 10 * Time.deltaTime);
		Refresh();
	}

	private void Refresh()
	{
		GetComponent<Text>().text = Mathf.RoundToInt(shownValue).ToString();
	}
}

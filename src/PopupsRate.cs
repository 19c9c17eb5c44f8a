using BI.Windows;
using UnityEngine;

/// <summary>
/// Empty marker types let the rate popup tell its buttons apart by type.
/// </summary>
public class Give5Button : ButtonView
{
}

public class NeverButton : ButtonView
{
}

public class NotNowButton : ButtonView
{
}

/// <summary>
/// Asks for a rating. Give5 opens the store page and turns the prompt off, Never turns it off, NotNow
/// only closes it.
/// </summary>
public class PopupsRate : Window
{
	// Properties.

	public IProgressSave progressSave;
	public string storeUrl = "market://details";

	// Methods.

	protected override void Start()
	{
		base.Start();
		GetComponentInChildren<Give5Button>().button.onClick.AddListener(OnGive5);
		GetComponentInChildren<NeverButton>().button.onClick.AddListener(OnNever);
		GetComponentInChildren<NotNowButton>().button.onClick.AddListener(Hide);
	}

	private void OnGive5()
	{
		Application.OpenURL(storeUrl);
		OnNever();
	}

	private void OnNever()
	{
		RateSaveData data = progressSave.rateSaveData;
		data.enabled = false;
		progressSave.rateSaveData = data;
		Hide();
	}
}

/*
 * Backs IProgressSave with one ProgressSaveData object. Each setter writes a field and dispatches
 * the change signal, which MainContext binds to SaveProgressCommand, so every change is written to
 * PlayerPrefs at once. Load replaces the whole object from the stored JSON; before it runs, reads
 * give the defaults of a new ProgressSaveData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The player's progress, kept as JSON in PlayerPrefs. Every change dispatches
// OnPlayerSaveChangeSignal.
public class ProgressSave : IProgressSave
{
	// Injections.

	[Inject] public OnPlayerSaveChangeSignal saveChange { get; set; }

	// Properties.

	private const string KEY = "progress";
	private ProgressSaveData data = new ProgressSaveData();

	public int maxScoreStandard
	{
		get { return data.maxScoreStandard; }
		set { data.maxScoreStandard = value; saveChange.Dispatch(); }
	}

	public int maxScoreAdvanced
	{
		get { return data.maxScoreAdvanced; }
		set { data.maxScoreAdvanced = value; saveChange.Dispatch(); }
	}

	public bool tutorialCompleted
	{
		get { return data.tutorialCompleted; }
		set { data.tutorialCompleted = value; saveChange.Dispatch(); }
	}

	public int currencyCount
	{
		get { return data.currencyCount; }
		set { data.currencyCount = value; saveChange.Dispatch(); }
	}

	public RateSaveData rateSaveData
	{
		get { return data.rateSaveData; }
		set { data.rateSaveData = value; saveChange.Dispatch(); }
	}

	// Methods.

	public bool GetPowerShown(PowerUpType type)
	{
		return data.powersShown.Contains(type);
	}

	public void SetPowerShown(PowerUpType type)
	{
		// A repeated call adds the type again, so the list can hold duplicates; Contains still
		// answers correctly.
		data.powersShown.Add(type);
		saveChange.Dispatch();
	}

	public bool GetPowerUsed(PowerUpType type)
	{
		return data.powersUsed.Contains(type);
	}

	public void SetPowerUsed(PowerUpType type)
	{
		data.powersUsed.Add(type);
		saveChange.Dispatch();
	}

	public void Load()
	{
		// With nothing stored, the fallback "{}" yields default values.
		data = JsonUtility.FromJson<ProgressSaveData>(PlayerPrefs.GetString(KEY, "{}"));
	}

	public void Save()
	{
		// PlayerPrefs.Save writes to disk right away instead of waiting for the application to
		// quit.
		PlayerPrefs.SetString(KEY, JsonUtility.ToJson(data));
		PlayerPrefs.Save();
	}
}

[Serializable]
public class ProgressSaveData
{
	public int maxScoreStandard;
	public int maxScoreAdvanced;
	public bool tutorialCompleted;
	public int currencyCount;
	public List<PowerUpType> powersShown = new List<PowerUpType>();
	public List<PowerUpType> powersUsed = new List<PowerUpType>();
	public RateSaveData rateSaveData = new RateSaveData();
}

/*
 * Holds serializable rate-prompt state that can be merged with another copy.
 */
using System;
using BI.Services;
using UnityEngine;

[Serializable]
public class RateSaveData
{
    public int lastRateMessageShown;
    public bool enabled = true;

    public void Merge(RateSaveData data)
    {
        // Stays enabled only if both copies are enabled.
        enabled &= data.enabled;
        lastRateMessageShown = Mathf.Max(lastRateMessageShown, data.lastRateMessageShown);
    }
}

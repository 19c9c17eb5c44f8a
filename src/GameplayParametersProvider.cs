/*
 * Exposes, read-only, the standard-mode and advanced-mode gameplay parameter sets, which are
 * assigned as serialized fields in the inspector.
 */
using UnityEngine;

public class GameplayParametersProvider : MonoBehaviour 
{
	[SerializeField]
	private GameplayParameters mStandardModeParameters;
	[SerializeField]
	private GameplayParameters mAdvancedModeParameters;

	public GameplayParameters standardModeParameters
	{
		get
		{
			return mStandardModeParameters;
		}
	}

	public GameplayParameters advancedModeParameters
	{
		get
		{
			return mAdvancedModeParameters;
		}
	}
}

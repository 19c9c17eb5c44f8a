/*
 * Fetches remote config on a real-time timer from Update, and applies fetched values whenever a
 * scene loads while this component is enabled.
 */
using BI;
using BI.Backend;
using VELREVEL.Scenes;
using UnityEngine;

public class RemoteConfigController : MonoBehaviour
{
    public const float FETCH_DELAY = 600.0f;

    /// <summary>
    /// Starting one delay in the past makes the first Update fetch at once.
    /// </summary>
    private float fetchTimestamp = -FETCH_DELAY;

    private void Update()
    {
        if (Time.realtimeSinceStartup - fetchTimestamp > FETCH_DELAY)
        {
            fetchTimestamp = Time.realtimeSinceStartup;
            RemoteConfig.Fetch();
        }
    }

    private void OnEnable()
    {
        SceneController.OnLoadScene += OnLoadScene;
    }

    private void OnDisable()
    {
        SceneController.OnLoadScene -= OnLoadScene;
    }

    private void OnLoadScene(string sceneName)
    {
        RemoteConfig.ActivateFetched();
    }
}

/*
 * On start, caps the frame rate at 60 and loads the MainContext scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainLoader : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		Invoke("Load",0f);
	}
	
	private void Load()
	{
		Application.targetFrameRate = 60;
		SceneManager.LoadScene("MainContext");
	}
}

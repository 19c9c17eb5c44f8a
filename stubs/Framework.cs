// Stand-in for the maker's own framework (BI.*, VELREVEL.*): windows, scene loading, the context
// view, the typed mediator, the animation sequencer, and plain stand-ins for the remote config
// server and the interstitial ads, which only log.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;

namespace BI.Windows
{
	public interface IWindowAnimation
	{
		void Show();
		void Hide(UnityAction onComplete);
	}

	public class Window : MonoBehaviour
	{
		public void Show()
		{
			WindowManager.windows.Add(this);
			Debug.Log("Window shown: " + name);
			GetAnimation()?.Show();
		}

		public void Hide()
		{
			WindowManager.windows.Remove(this);
			Debug.Log("Window hidden: " + name);
			IWindowAnimation animation = GetAnimation();
			if (animation == null)
			{
				Destroy(gameObject);
			}
			else
			{
				animation.Hide(() => Destroy(gameObject));
			}
		}

		protected virtual void Start() { }
		protected virtual IWindowAnimation GetAnimation() => null;
		protected virtual void OnDestroy() => WindowManager.windows.Remove(this);
	}

	public static class WindowManager
	{
		internal static List<Window> windows = new();
		public static Window GetTopWindow() => windows.LastOrDefault();
	}
}

namespace VELREVEL.Scenes
{
	public static class SceneController
	{
		public static event UnityAction<string> OnLoadScene;

		public static void LoadScene(string sceneName)
		{
			OnLoadScene?.Invoke(sceneName);
			SceneManager.LoadScene(sceneName);
		}
	}
}

namespace BI.Backend
{
	public static class RemoteConfig
	{
		public static void Fetch() => Debug.Log("RemoteConfig.Fetch");
		public static void ActivateFetched() => Debug.Log("RemoteConfig.ActivateFetched");
	}
}

namespace BI.Services
{
	public static class Interstitial
	{
		public static void Show() => Debug.Log("Interstitial.Show");
	}
}

namespace BI.Strange
{
	public class BIContextView<T> : MonoBehaviour where T : Context, new()
	{
		protected virtual void Awake()
		{
			DontDestroyOnLoad(gameObject);
			new T().Start(gameObject);
		}

		protected virtual void OnDestroy() => Context.firstContext = null;
	}
}

namespace VELREVEL.Strange
{
	public class BIMediator<T> : Mediator where T : View
	{
		public T view => (T)viewComponent;
	}
}

namespace VELREVEL.Animation
{
	// Plays a sequence of the given length over the frames, then raises OnComplete.
	public class AnimationSequencer : MonoBehaviour
	{
		public event UnityAction OnComplete;
		private float remaining;

		public void Play(float length) => remaining = length;

		private void Update()
		{
			if (remaining > 0)
			{
				remaining -= Time.deltaTime;
				if (remaining <= 0)
				{
					OnComplete?.Invoke();
				}
			}
		}
	}
}

// Stand-in for Unity's UI, events, event system and scene manager: the members the game calls.
using System;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
	public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

	public class UnityEvent
	{
		private UnityAction listeners;
		public void AddListener(UnityAction call) => listeners += call;
		public void RemoveListener(UnityAction call) => listeners -= call;
		public void Invoke() => listeners?.Invoke();
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public class Graphic : Behaviour
	{
		public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public class Image : Graphic
	{
		public float fillAmount;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public UnityEvent onClick = new();

		public void OnPointerClick(PointerEventData eventData)
		{
			if (interactable && enabled)
			{
				onClick.Invoke();
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	using UnityEngine.UI;

	public class EventSystem
	{
		public static EventSystem current = new();
	}

	public class PointerEventData
	{
		public PointerEventData(EventSystem eventSystem) { }
	}

	public static class ExecuteEvents
	{
		public static readonly Action<Button, PointerEventData> pointerClickHandler = (button, data) => button.OnPointerClick(data);

		public static bool Execute(GameObject target, PointerEventData eventData, Action<Button, PointerEventData> handler)
		{
			Button button = target.GetComponent<Button>();
			if (button != null)
			{
				handler(button, eventData);
			}
			return button != null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Engine.nextScene = sceneName;
	}
}

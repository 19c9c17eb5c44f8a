// Stand-in for the scene and prefab files of the Unity editor (none are written): what each scene
// and each window prefab holds, with the serialized fields the inspector would set.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using BI.Windows;
using VELREVEL.Animation;

public static class Scenes
{
	// Set by the host: the Gameplay scene then holds the AutoplayView.
	public static bool demo;

	public static Dictionary<string, Action> scenes = new()
	{
		{ "MainLoader", () => Add<MainLoader>(new GameObject("MainLoader")) },
		{ "MainContext", MainContext },
		{ "Gameplay", Gameplay },
		{ "Menu", () =>
			{
				Add<ShowLeaderboardsButtonView>(Button(null, "Leaderboards"));
				Add<PlayBtnView>(Button(null, "Play"));
			}
		},
	};

	public static Dictionary<string, Action<GameObject>> prefabs = new()
	{
		{ "ShopWindow", window => TweenWindow(window) },
		{ "upgradePowerWindow", window => TweenWindow(window) },
		{ "PauseWindow", window =>
			{
				TweenWindow(window);
				Add<BackToMenuBtnView>(Button(window, "BackToMenu"));
			}
		},
		{ "ResultWindow", window =>
			{
				TweenWindow(window);
				Add<ScoreView>(Child(window, "ResultScoreView"), ("value", Value(window, "ResultScore")), ("circle", Add<Image>(Child(window, "ResultCircle"))));
				Add<BestScoreView>(window, ("textField", Add<Text>(Child(window, "ResultBest"))));
			}
		},
		{ "RatePopup", window =>
			{
				Add<PopupsRate>(window);
				Add<Give5Button>(Button(window, "Give5"));
				Add<NeverButton>(Button(window, "Never"));
				Add<NotNowButton>(Button(window, "NotNow"));
			}
		},
	};

	private static void MainContext()
	{
		GameObject context = new GameObject("MainContext");
		Add<GameplayParametersProvider>(context,
			("mStandardModeParameters", new GameplayParameters { type = GameplayType.standard, mapSize = new Point2D(4, 4), winningValue = 9, spawnValueRange = new Point2D(1, 2) }),
			("mAdvancedModeParameters", new GameplayParameters { type = GameplayType.advanced, mapSize = new Point2D(5, 5), winningValue = 11, spawnValueRange = new Point2D(1, 3) }));
		Add<AnimationSequencer>(context);
		Add<MainContextView>(context);
		GameObject remoteConfig = new GameObject("RemoteConfig");
		Add<RemoteConfigController>(remoteConfig);
		GameObject loader = new GameObject("LoaderWindow");
		Add<LoaderWindow>(loader);
		Add<LoaderAnimator>(Child(loader, "LoaderIcon"));
		UnityEngine.Object.DontDestroyOnLoad(remoteConfig);
		UnityEngine.Object.DontDestroyOnLoad(loader);
	}

	private static void Gameplay()
	{
		Add<MoveInputView>(new GameObject("MoveInput"));
		GameObject score = new GameObject("ScoreView");
		Add<ScoreView>(score, ("value", Value(score, "Score")), ("circle", Add<Image>(Child(score, "ScoreCircle"))));

		GameObject top = Panel("TopPanel");
		GameObject currency = Button(top, "Currency");
		Add<GameplayCurrencyView>(currency).valueField = Value(currency, "Coins");
		GameObject menu = Button(top, "Menu");
		Add<GameplayMenuBtnView>(menu);
		Add<NativeButtonController>(menu, ("button", menu.GetComponent<Button>()));

		GameObject bottom = Panel("BottomPanel");
		GameObject power = Button(bottom, "Upgrade");
		Add<PowerBtnView>(power, ("type", PowerUpType.upgrade), ("price", Value(power, "UpgradePrice")), ("shake", Add<TransformShake>(power)));
		GameObject combo = Child(bottom, "Combo");
		Add<AudioSource>(combo);
		Add<ComboSFX>(combo);
		Add<ComboView>(combo, ("progressImage", Add<Image>(Child(combo, "ComboProgress"))), ("useComboBtn", power.GetComponent<Button>()), ("circle", Add<Image>(Child(combo, "ComboCircle"))));

		Add<GameplayUIView>(new GameObject("GameplayUI"), ("topPanel", top.GetComponent<SidePanel>()), ("bottomPanel", bottom.GetComponent<SidePanel>()));
		if (demo)
		{
			Add<AutoplayView>(new GameObject("Autoplay"));
		}
	}

	private static void TweenWindow(GameObject window)
	{
		Add<CanvasGroup>(window);
		Window tweenWindow = Add<TweenWindow>(window);
		GameObject close = Button(window, "Close");
		close.GetComponent<Button>().onClick.AddListener(tweenWindow.Hide);
		Add<WindowNativeButtonController>(close, ("button", close.GetComponent<Button>()), ("window", tweenWindow));
	}

	private static GameObject Panel(string name)
	{
		GameObject panel = new GameObject(name);
		Add<CanvasGroup>(panel).alpha = 0;
		Add<SidePanel>(panel);
		return panel;
	}

	private static GameObject Button(GameObject parent, string name)
	{
		GameObject button = Child(parent, name);
		Add<Button>(button);
		return button;
	}

	private static ValueField Value(GameObject parent, string name)
	{
		GameObject value = Child(parent, name);
		Add<Text>(value);
		return Add<ValueField>(value);
	}

	private static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent?.transform);
		return child;
	}

	// Adds a component and sets its serialized fields, private ones of base classes too.
	private static T Add<T>(GameObject gameObject, params (string name, object value)[] fields) where T : Component
	{
		T component = gameObject.AddComponent<T>();
		foreach (var field in fields)
		{
			Type type = typeof(T);
			while (type.GetField(field.name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
			{
				type = type.BaseType;
			}
			type.GetField(field.name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, field.value);
		}
		return component;
	}
}

// Stand-in for StrangeIoC: signals, views and mediators, one context with injection, mediation and
// signal-to-command binding, and commands. Only the members the game calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;

[AttributeUsage(AttributeTargets.Property)]
public class InjectAttribute : Attribute { }

namespace strange.extensions.signal.impl
{
	public class BaseSignal
	{
		internal Action<object> commands;
	}

	public class Signal : BaseSignal
	{
		private Action listeners;
		public void AddListener(Action callback) => listeners += callback;
		public void RemoveListener(Action callback) => listeners -= callback;

		public void Dispatch()
		{
			commands?.Invoke(null);
			listeners?.Invoke();
		}
	}

	public class Signal<T> : BaseSignal
	{
		private Action<T> listeners;
		public void AddListener(Action<T> callback) => listeners += callback;
		public void RemoveListener(Action<T> callback) => listeners -= callback;

		public void Dispatch(T value)
		{
			commands?.Invoke(value);
			listeners?.Invoke(value);
		}
	}
}

namespace strange.extensions.command.impl
{
	public abstract class Command
	{
		public abstract void Execute();
	}
}

namespace strange.extensions.mediation.impl
{
	public class View : MonoBehaviour
	{
		protected virtual void Awake() => Context.firstContext?.AddView(this);
		protected virtual void Start() { }
		protected virtual void OnDestroy() => Context.firstContext?.RemoveView(this);
	}

	public class Mediator : MonoBehaviour
	{
		internal View viewComponent;
		public virtual void PreRegister() { }
		public virtual void OnRegister() { }
		public virtual void OnRemove() { }
	}
}

namespace strange.extensions.context.impl
{
	using strange.extensions.signal.impl;

	public class Binding
	{
		public Type value;
		public object instance;
		public bool singleton;
		internal Action<Binding> onTo;

		public Binding To<T>()
		{
			value = typeof(T);
			onTo?.Invoke(this);
			return this;
		}

		public Binding ToSingleton()
		{
			singleton = true;
			return this;
		}

		public Binding ToValue(object value)
		{
			instance = value;
			return this;
		}
	}

	public class Binder
	{
		internal Dictionary<Type, Binding> bindings = new();
		internal Action<Type, Binding> onTo;

		public Binding Bind<T>() => Bind(typeof(T));

		public Binding Bind(Type type)
		{
			Binding binding = new Binding { value = type, onTo = b => onTo?.Invoke(type, b) };
			bindings[type] = binding;
			return binding;
		}
	}

	public class InjectionBinder : Binder
	{
		public T GetInstance<T>() => (T)GetInstance(typeof(T));

		public object GetInstance(Type type)
		{
			Binding binding = bindings[type];
			if (binding.instance != null)
			{
				return binding.instance;
			}
			object instance = Activator.CreateInstance(binding.value);
			if (binding.singleton)
			{
				binding.instance = instance;
			}
			Inject(instance);
			return instance;
		}

		// Sets every [Inject] property; a dispatched value fills the property of its type.
		public void Inject(object target, object value = null)
		{
			foreach (var property in target.GetType().GetProperties())
			{
				if (property.IsDefined(typeof(InjectAttribute), true))
				{
					property.SetValue(target, value != null && property.PropertyType.IsInstanceOfType(value) ? value : GetInstance(property.PropertyType));
				}
			}
		}
	}

	public class Context
	{
		public static Context firstContext;
		public GameObject contextView;
		public InjectionBinder injectionBinder = new();
		public Binder mediationBinder = new();
		public Binder commandBinder = new();
		private Dictionary<View, Mediator> mediators = new();

		public void Start(GameObject view)
		{
			contextView = view;
			firstContext ??= this;
			injectionBinder.Bind<InjectionBinder>().ToValue(injectionBinder);
			commandBinder.onTo = (signal, binding) =>
			{
				if (!injectionBinder.bindings.ContainsKey(signal))
				{
					injectionBinder.Bind(signal).ToSingleton();
				}
				((BaseSignal)injectionBinder.GetInstance(signal)).commands += value =>
				{
					Command command = (Command)Activator.CreateInstance(binding.value);
					injectionBinder.Inject(command, value);
					command.Execute();
				};
			};
			mapBindings();
			Launch();
		}

		protected virtual void mapBindings() { }
		public virtual void Launch() { }

		public void AddView(View view)
		{
			if (mediationBinder.bindings.TryGetValue(view.GetType(), out Binding binding))
			{
				Mediator mediator = (Mediator)view.gameObject.AddComponent(binding.value);
				mediator.viewComponent = view;
				mediators[view] = mediator;
				injectionBinder.Inject(mediator);
				mediator.PreRegister();
				mediator.OnRegister();
			}
		}

		public void RemoveView(View view)
		{
			if (mediators.Remove(view, out Mediator mediator))
			{
				mediator.OnRemove();
			}
		}
	}
}

// Stand-in for the UI designer that hosts the plug-in, which can't run here: its registration, module start,
// control base classes, skin suites, inspector and sprite asset group, with only the members the plug-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common._3dpControl;
using UICommon._3dpControl;
using UnityEngine;

namespace Autofac
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute(Type service, object key)
		{
			this.Service = service;
			this.Key = key;
		}

		public Type Service { get; }

		public object Key { get; }
	}

	public static class DependencyInjection
	{
		public static IContainer Container { get; private set; }

		/// <summary>
		/// Registers every class of the assemblies under each of its Register attributes, keyed.
		/// </summary>
		public static void Register(params Assembly[] assemblies)
		{
			var builder = new ContainerBuilder();
			foreach (var type in assemblies.SelectMany(a => a.GetTypes()))
			{
				foreach (var register in type.GetCustomAttributes<RegisterAttribute>())
				{
					builder.RegisterType(type).Keyed(register.Key, register.Service);
				}
			}
			Container = builder.Build();
		}
	}
}

namespace Tomato.Modularity
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ModuleAttribute : Attribute
	{
		public string ModuleName { get; set; }

		public bool OnDemand { get; set; }
	}

	public interface IModule
	{
		void Initialize(object parameter);
	}

	public static class ModuleLoader
	{
		/// <summary>
		/// Initializes each [Module] class of the assemblies whose OnDemand is false.
		/// </summary>
		public static void Start(params Assembly[] assemblies)
		{
			foreach (var type in assemblies.SelectMany(a => a.GetTypes()))
			{
				if (type.GetCustomAttribute<ModuleAttribute>()?.OnDemand == false)
				{
					((IModule)Activator.CreateInstance(type)).Initialize(null);
				}
			}
		}
	}
}

namespace Tomato.Exceptions
{
	public class NotFoundComponentException : Exception
	{
		public NotFoundComponentException(string message) : base(message)
		{
		}
	}
}

namespace Common
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ControlCatalogAttribute : Attribute
	{
		public enum CatalogType
		{
			SystemControl
		}

		public enum ControlType
		{
			Directvie
		}

		public CatalogType Type { get; set; }

		public ControlType controlType { get; set; }
	}

	public interface IControlInfo
	{
		string Type { get; }

		Texture2D ThumbnailTexture { get; }

		string Tooltip { get; }

		string ControlName { get; }
	}

	public static class ResourceLoader
	{
		/// <summary>
		/// The thumbnail art is not here: a blank placeholder named after the type.
		/// </summary>
		public static Texture2D GetThumbnail(string type)
		{
			return new Texture2D { name = type };
		}
	}
}

namespace Common._3dpControl
{
	public interface IControl
	{
	}

	public interface IControlFactory
	{
		IControl Create();

		IControl Mount(GameObject controlTemplate);
	}

	public class Control : MonoBehaviour, IControl
	{
		public bool IsInternalControl { get; set; }

		public ICollection<string> HiddenProperties { get; } = new HashSet<string>();

		/// <summary>
		/// The skin suite this control wears.
		/// </summary>
		public SkinSuiteBase Skin { get; internal set; }

		public void HideInspectorProperty(string name)
		{
			this.HiddenProperties.Add(name);
		}

		protected virtual void OnAwake()
		{
		}

		internal void Awake()
		{
			this.OnAwake();
		}
	}
}

namespace UICommon._3dpControl
{
	public static class GameObjectExtensions
	{
		/// <summary>
		/// Adds the control and runs its OnAwake, as Unity's Awake would.
		/// </summary>
		public static T AddComponentAndInitialize<T>(this GameObject gameObject) where T : Control, new()
		{
			var control = gameObject.AddComponent<T>();
			control.Awake();
			return control;
		}
	}

	public abstract class SkinSuiteBase
	{
		public abstract string DefaultIdentifier { get; set; }

		public void Apply(GameObject target)
		{
			target.GetComponent<Control>().Skin = this;
			this.OnApply(target);
		}

		protected abstract void OnApply(GameObject target);

		protected void RegisterAsSkin(GameObject target, SkinSuiteBase suite)
		{
			suite.Apply(target);
		}
	}
}

namespace UICommon.Serialize
{
	[AttributeUsage(AttributeTargets.Class)]
	public class DefaultValueClassAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class UIDefaultValueAttribute : Attribute
	{
		public UIDefaultValueAttribute(object value)
		{
		}
	}
}

namespace UICommon.Inspector
{
	[AttributeUsage(AttributeTargets.Property)]
	public class InspectorLabelAttribute : Attribute
	{
		public InspectorLabelAttribute(string label)
		{
		}
	}
}

namespace Inspector
{
	[AttributeUsage(AttributeTargets.Class)]
	public class CustomEditorAttribute : Attribute
	{
		public CustomEditorAttribute(Type type)
		{
			this.Type = type;
		}

		public Type Type { get; }
	}

	public abstract class Editor
	{
		public InspectorObject inspectorObject;

		public virtual void OnStart()
		{
		}

		public abstract void OnInspectorGUI();
	}

	public interface IInspectorProperty
	{
		string Name { get; }

		object Value { get; set; }
	}

	public class InspectorObject
	{
		public InspectorObject(object target)
		{
			this.TargetObject = target;
		}

		public object TargetObject { get; }

		public IInspectorProperty FindProperty(string name)
		{
			return new InspectorProperty(this.TargetObject, this.TargetObject.GetType().GetProperty(name));
		}

		/// <summary>
		/// Reads and writes a public property of the target.
		/// </summary>
		private class InspectorProperty : IInspectorProperty
		{
			private readonly object _target;
			private readonly PropertyInfo _property;

			public InspectorProperty(object target, PropertyInfo property)
			{
				this._target = target;
				this._property = property;
			}

			public string Name => this._property.Name;

			public object Value
			{
				get => this._property.GetValue(this._target);
				set => this._property.SetValue(this._target, value);
			}
		}
	}
}

namespace Inspector.UI
{
	/// <summary>
	/// Draws each field as one console line "label: value".
	/// </summary>
	public static class InspectorLayout
	{
		public static void EnumPopup(IInspectorProperty property, string label)
		{
			Console.WriteLine($"{label}: {property.Value}");
		}

		public static void BoolField(IInspectorProperty property, string label)
		{
			Console.WriteLine($"{label}: {property.Value}");
		}

		public static void PropertyField(IInspectorProperty property)
		{
			Console.WriteLine($"{property.Name}: {property.Value}");
		}
	}
}

namespace NAssetsDatabase
{
	public class AssetGroupSprite
	{
		private Action _applied;
		private Action _second;

		public List<Sprite> Sprites { get; private set; } = new List<Sprite>();

		public void SetApplyCallback(GameObject owner, Action applied, Action second)
		{
			this._applied = applied;
			this._second = second;
		}

		/// <summary>
		/// What the designer does when sprites are picked: they become Sprites, then the applied callback runs.
		/// </summary>
		public void Apply(params Sprite[] sprites)
		{
			this.Sprites = sprites.ToList();
			this._applied?.Invoke();
		}
	}
}

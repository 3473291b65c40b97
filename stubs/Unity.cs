// Stand-in for the Unity engine (UnityEngine), which can't run here: only the members the plug-in calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		private readonly List<Component> _components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
		}

		public string name;

		public Transform transform { get; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			this._components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return this._components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// This object's and every descendant's; the stand-in has no inactive state.
		/// </summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class
		{
			return this._components.OfType<T>()
				.Concat(this.transform.Children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive)))
				.ToArray();
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => this.gameObject.transform;

		public T GetComponent<T>() where T : class
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		internal readonly List<Transform> Children = new List<Transform>();

		/// <summary>
		/// "A/B" walks direct children by name; null where one is missing.
		/// </summary>
		public Transform Find(string path)
		{
			var found = this;
			foreach (var name in path.Split('/'))
			{
				found = found?.Children.FirstOrDefault(c => c.gameObject.name == name);
			}
			return found;
		}

		public void SetParent(Transform parent)
		{
			parent.Children.Add(this);
		}
	}

	public class Sprite
	{
		public string name;
	}

	public class Texture2D
	{
		public string name;
	}

	public struct Vector2
	{
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float x;
		public float y;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}

// A stand-in for the Unity engine: only the members that are called.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 zero => default;
	}

	public struct Quaternion
	{
		public float x, y, z, w;
	}

	public static class Debug
	{
		public static void LogError(object message) => Console.Error.WriteLine(message);
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity's clone, which copies all components and adds (Clone) to the name, this
		/// keeps only name and active state.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.SetActive(original.activeSelf);
			copy.transform.SetParent(parent);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
			{
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			}
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		public Transform parent;
		/// <summary>
		/// Plain unlinked fields, unlike Unity's linked position properties.
		/// </summary>
		public Vector3 position, localPosition, localScale;
		public Quaternion rotation;

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}
	}
}

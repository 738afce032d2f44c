// Stand-in for the Unity engine and its Android bridge: only the members that the SDK scripts call.
// No engine or Java side runs here; the host's part plays the Java side through AndroidJavaClass.Java.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		// false: a device; the host's part may set it
		public static bool isEditor;
	}

	public class Object
	{
		public string name { get; set; }

		public static void DontDestroyOnLoad(Object target) { }

		// a component leaves its GameObject, a GameObject leaves the scene
		public static void DestroyObject(Object obj)
		{
			var component = obj as Component;
			if (component != null)
				component.gameObject.components.Remove(component);
			else
				GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component { }

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) { return scene.Find(o => o.name == name); }

		// Awake is not called: the host's part fills the fields and then sends "Awake"
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		// calls that method, public or private, on each component that has it
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToArray())
			{
				var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class AndroidJavaClass
	{
		// the Java side: (className, method, args) => answer; null gives default(T)
		public static Func<string, string, object[], object> Java;
		readonly string className;

		public AndroidJavaClass(string className) { this.className = className; }

		public void CallStatic(string methodName, params object[] args) { CallStatic<object>(methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Console.WriteLine("java " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
			object answer = Java == null ? null : Java(className, methodName, args);
			return answer == null ? default(T) : (T)answer;
		}
	}
}

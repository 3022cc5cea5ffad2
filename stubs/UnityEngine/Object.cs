// Stand-in for the Unity engine: objects, components and the script base class.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject;
			if (source == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component component in source.components)
			{
				if (component is Transform)
					continue;
				// Copies each component's fields shallowly and makes no child objects; Unity
				// clones the whole hierarchy.
				Component copy = (Component)component.MemberwiseClone();
				clone.Attach(copy);
			}
			return (T)(Object)clone;
		}

		public static void Destroy(Object obj)
		{
			// A component passed here destroys its whole GameObject, while Unity's Destroy removes
			// only that component.
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null)
				Engine.destroyed.Add(go);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.kept = true;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool kept;
		public Transform transform;

		public GameObject(string name) : this(name, true)
		{
		}

		// A prefab: an original that Instantiate copies; it is not part of the running scene.
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene)
				Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (inScene && component is MonoBehaviour behaviour)
			{
				behaviour.started = false;
				Engine.behaviours.Add(behaviour);
				Engine.Call(behaviour, "Awake");
			}
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
				if (type.IsInstanceOfType(component))
					return component;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component component in components)
				if (component.GetType().Name == type)
					return component;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.scene)
				if (go.name == name)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(new Engine.Timer { owner = this, method = methodName, due = Engine.gameTime + time, repeat = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Schedule(new Engine.Timer { owner = this, method = methodName, due = Engine.gameTime + time, repeat = repeatRate });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Timer { owner = this, routine = routine });
			return new Coroutine();
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Coroutine
	{
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}

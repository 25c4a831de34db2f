// A stand-in for the Unity engine: scene objects and their components. Nothing is drawn or heard;
// each part keeps the state the scripts set so that the host can show it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Keeps the target's object alive across scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, destroyed;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		public readonly Renderer renderer = new Renderer();
		public readonly Collider2D collider2D = new Collider2D();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour) Engine.scripts.Add((MonoBehaviour)c);
			return c;
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }

		/// <summary>The live object of that name in the loaded scene, or among the kept ones.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => !o.destroyed && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => !o.destroyed && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T[] GetComponents<T>() where T : class { return gameObject.GetComponents<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the named method of this script after the given seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, -1f); }

		/// <summary>Calls the named method after the given time, then every repeatRate seconds.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Schedule(this, methodName, time, repeatRate); }

		/// <summary>Drops every invoke of the named method of this script still to run.</summary>
		public void CancelInvoke(string methodName) { Engine.Cancel(this, methodName); }

		/// <summary>Whether an invoke of the named method of this script is still to run.</summary>
		public bool IsInvoking(string methodName) { return Engine.HasInvoke(this, methodName); }
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer
	{
		public bool enabled = true;
		public int sortingOrder;
		public readonly Material material = new Material();
	}

	public class Collider2D
	{
		public bool enabled = true;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public float volume = 1f;
		/// <summary>How many times Play was called.</summary>
		public int Plays;
		public void Play() { Plays++; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		/// <summary>The last state passed to Play, and every parameter set, by name.</summary>
		public string State;
		public readonly SortedDictionary<string, object> Parameters = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public void Play(string stateName) { State = stateName; }
		public void SetInteger(string name, int value) { Parameters[name] = value; }
		public void SetBool(string name, bool value) { Parameters[name] = value; }
		public void SetFloat(string name, float value) { Parameters[name] = value; }
	}

	public class Collision2D
	{
		public Collision2D(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}
}

// A stand-in for the Unity engine, written for this project: objects, components, behaviours and
// the messages that the engine sends to scripts by name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual bool Dead { get { return destroyed; } }

		/// <summary>An active copy named name + "(Clone)", at the original's position.</summary>
		public static Object Instantiate(Object original)
		{
			return ((GameObject)original).Clone();
		}

		/// <summary>Carried out at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if ((object)obj != null)
				Host.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null)
				go = ((Component)target).gameObject;
			go.kept = true;
		}

		static bool IsNull(Object o) { return (object)o == null || o.Dead; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && Dead); }

		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;
		readonly Transform ownTransform;

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			Host.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }

		public bool activeSelf { get { return active; } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>Activating an object wakes the scripts that were added while it was inactive.</summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value)
				foreach (Component c in components.ToArray())
					Host.Wake(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (active)
				Host.Wake(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t)
					found.Add(t);
			return found.ToArray();
		}

		/// <summary>The first active object of that name, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects)
				if (go.active && !go.destroyed && go.name == name)
					return go;
			return null;
		}

		/// <summary>Calls the method on every script of this object, whatever its access.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour script)
					Host.Call(script, methodName, value);
		}

		internal GameObject Clone()
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.transform.position = transform.position;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform)
					continue;
				Component k = c.Copy();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach (Component c in copy.components.ToArray())
				Host.Wake(c);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool Dead { get { return destroyed || gameObject.destroyed; } }

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() where T : class { return gameObject.GetComponents<T>(); }

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	/// <summary>Position and scale only: objects have no parents here.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Calls the method when scaled time has moved on by time seconds.</summary>
		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new Host.Pending { script = this, method = methodName, due = Host.time + time });
		}

		/// <summary>Runs the routine to its first yield now, then one step a frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Host.routines.Add(new Host.Routine { script = this, body = routine, frame = Host.frameCount });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

// Stand-in for Unity's object model: GameObject with its components, Transform, and the
// MonoBehaviour calls the scripts make (coroutines, Invoke, SendMessage). No hierarchy:
// position and localPosition are one value.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		readonly List<Component> components = new List<Component>();
		bool active = true;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (!Engine.building) Broadcast(value ? "OnEnable" : "OnDisable");
		}

		internal void Broadcast(string message)
		{
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
				if (b.enabled) Engine.Call(b, message, null);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T) return c as T;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T) found.Add(c as T);
			return found.ToArray();
		}

		public bool CompareTag(string value) { return tag == value; }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		/// <summary>Calls the method on every script of this object, at any access level.</summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
				received |= Engine.Call(b, methodName, value);
			// With no receiver under RequireReceiver this stub throws MissingMethodException,
			// while Unity logs an error and carries on.
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub, so setting it calls neither OnEnable nor OnDisable, unlike
		/// Unity, whose enabled property calls them on a MonoBehaviour.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool Live { get { return enabled && gameObject.activeSelf && !gameObject.destroyed; } }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.Run(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			return Engine.Run(this, (IEnumerator)Engine.Method(GetType(), methodName, value != null).Invoke(this, value != null ? new object[] { value } : null));
		}

		public void Invoke(string methodName, float time)
		{
			Engine.routines.Add(new Coroutine { owner = this, invoke = methodName, wait = time, born = Engine.frame });
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.routines.Exists(r => r.owner == this && r.invoke == methodName);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.routines.RemoveAll(r => r.owner == this && r.invoke == methodName);
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Vector3 place;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; }

		public Vector3 position { get { return place; } set { place = value; } }
		public Vector3 localPosition { get { return place; } set { place = value; } }

		/// <summary>
		/// Adds the angles to the current Euler angles, while Unity's Rotate composes
		/// Quaternion.Euler(eulerAngles) onto the rotation in local space.
		/// </summary>
		public void Rotate(Vector3 eulerAngles) { rotation = Quaternion.Euler(rotation.eulerAngles + eulerAngles); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class HideInInspector : Attribute { }
}

// Stand-in for the Unity engine's player loop: the scenes that the host registers, level
// loading, and one frame at a time in Unity's documented order (Start, Update, coroutines and
// Invokes, LateUpdate, then a level load asked for during the frame). No physics, no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static List<GameObject> Objects = new List<GameObject>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static string pendingLevel;
		internal static bool building;
		internal static int frame;
		internal static bool tap;
		internal static KeyCode? key;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void Start(string prefsFile, string firstLevel)
		{
			PlayerPrefs.Open(prefsFile);
			Load(firstLevel);
		}

		/// <summary>One frame; tap and key are the player's input held for this frame.</summary>
		public static void Frame(bool tapped = false, KeyCode? held = null)
		{
			frame++;
			tap = tapped;
			key = held;
			Time.deltaTime = Step * Time.timeScale;
			List<MonoBehaviour> fresh = Behaviours().FindAll(b => b.Live && !b.started);
			foreach (MonoBehaviour b in fresh) {
				b.started = true;
				Call(b, "Start", null);
			}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.Live) Call(b, "Update", null);
			foreach (Coroutine r in routines.ToArray()) {
				if (r.born == frame || !routines.Contains(r)) continue;
				r.wait -= Time.deltaTime;
				if (r.wait <= 0) Resume(r);
			}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.Live) Call(b, "LateUpdate", null);
			tap = false;
			key = null;
			if (pendingLevel != null) Load(pendingLevel);
		}

		static void Load(string level)
		{
			pendingLevel = null;
			foreach (GameObject go in Objects.ToArray()) {
				if (go.kept) continue;
				if (go.activeSelf) go.Broadcast("OnDisable");
				go.destroyed = true;
				Objects.Remove(go);
			}
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
			int first = Objects.Count;
			building = true;
			Scenes[level]();
			building = false;
			Application.loadedLevelName = level;
			foreach (GameObject go in Objects.GetRange(first, Objects.Count - first))
				if (go.activeSelf) go.Broadcast("OnEnable");
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in Objects) all.AddRange(go.GetComponents<MonoBehaviour>());
			return all;
		}

		/// <summary>The method of that name at any access level: one taking the value where a
		/// value is given and such a method exists, else one taking nothing.</summary>
		internal static MethodInfo Method(Type type, string name, bool withValue)
		{
			string key = type.FullName + "." + name + (withValue ? "(value)" : "()");
			MethodInfo found;
			if (!methods.TryGetValue(key, out found)) methods[key] = found = Lookup(type, name, withValue);
			return found;
		}

		static MethodInfo Lookup(Type type, string name, bool withValue)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == (withValue ? 1 : 0)) return m;
			return withValue ? Lookup(type, name, false) : null;
		}

		/// <summary>Calls the method; one that returns IEnumerator is started as a coroutine.</summary>
		internal static bool Call(MonoBehaviour target, string name, object value)
		{
			MethodInfo m = Method(target.GetType(), name, value != null);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
			object result = m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			if (result is IEnumerator) Run(target, (IEnumerator)result);
			return true;
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator body)
		{
			Coroutine r = new Coroutine { owner = owner, body = body };
			routines.Add(r);
			Resume(r);
			return r;
		}

		static void Resume(Coroutine r)
		{
			r.born = frame;
			if (r.invoke != null) {
				routines.Remove(r);
				Call(r.owner, r.invoke, null);
			} else if (r.body.MoveNext()) {
				WaitForSeconds wait = r.body.Current as WaitForSeconds;
				r.wait = wait != null ? wait.seconds : 0;
			} else {
				routines.Remove(r);
			}
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal string invoke;
		internal float wait;
		internal int born;
	}
}

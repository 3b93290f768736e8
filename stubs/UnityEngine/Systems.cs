// Stand-in for the engine services the scripts call: saved prefs, levels, log, input, camera,
// and plain physics, audio, particle and animation components that only keep their state.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>Keys live in memory; Save writes them all to the file the host named, and the
	/// next start reads it back.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, object> values = new Dictionary<string, object>();

		internal static void Open(string path)
		{
			file = path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] part = line.Split('\t');
				values[part[0]] = part[1] == "int" ? (object)int.Parse(part[2]) : part[2];
			}
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
				lines.Add(pair.Key + "\t" + (pair.Value is int ? "int" : "string") + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			if (!Engine.Scenes.ContainsKey(name)) throw new ArgumentException("Level '" + name + "' is not in the build");
			Engine.pendingLevel = name;
		}

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum KeyCode { Escape, W }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.key == key; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.tap; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The first active object tagged MainCamera that has a Camera.</summary>
		public static Camera main
		{
			get {
				foreach (GameObject go in Engine.Objects)
					if (go.activeSelf && go.CompareTag("MainCamera") && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				return null;
			}
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force) { velocity = velocity + force; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }
	public class SphereCollider : Collider { }

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		public Collision(GameObject other) { gameObject = other; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public class AnimationClip : Object { }

	public enum QueueMode { CompleteOthers, PlayNow }

	/// <summary>Keeps its clips and the queue of clip names to play.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public readonly List<string> queued = new List<string>();

		public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }

		public void CrossFadeQueued(string animation, float fadeLength, QueueMode queue)
		{
			if (clips.ContainsKey(animation)) queued.Add(animation);
		}
	}

	public enum TextAnchor { UpperCenter, MiddleCenter }
}

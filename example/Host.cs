// The host: plays the engine's part around the game's scripts. It holds the scenes (Scenes.cs),
// runs frames at a fixed step and turns typed lines into a player's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Holds the first value of every static field that can be written, in the game's assembly and
	/// in the assembly that holds UnityEngine's GameObject. It is taken once and then written back
	/// by every later Start.
	/// </summary>
	static Dictionary<FieldInfo, object> firstValues;

	/// <summary>A fresh start, as a new process would make it: the game's and the stand-ins'
	/// statics back to their first values, prefs read from the file, then the first scene.</summary>
	public static void Start(string prefsFile)
	{
		// The snapshot is taken on the first call only. Reading a static field runs its type's
		// initializer if that has not run yet. So as long as Start comes before any game code, the
		// snapshot holds the initializers' values.
		if (firstValues == null) {
			firstValues = new Dictionary<FieldInfo, object>();
			foreach (Assembly assembly in new[] { typeof(Ball).Assembly, typeof(GameObject).Assembly })
				foreach (Type type in assembly.GetTypes())
					if (!type.IsDefined(typeof(CompilerGeneratedAttribute), false))
						foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (!f.IsLiteral && !f.IsInitOnly) firstValues[f] = f.GetValue(null);
		}
		foreach (KeyValuePair<FieldInfo, object> first in firstValues) {
			object value = first.Value;
			// Arrays are restored as a shallow clone, so that writes to them do not reach the
			// snapshot. Any other reference type except string is replaced by a new instance from
			// its parameterless constructor, private ones included. A static List, for example,
			// comes back empty. A type without such a constructor makes CreateInstance throw.
			if (value is Array) value = ((Array)value).Clone();
			else if (value != null && !(value is string) && !value.GetType().IsValueType) value = Activator.CreateInstance(value.GetType(), true);
			first.Key.SetValue(null, value);
		}
		// Scenes must be registered before Engine.Start, because Start loads "01_Splash" straight
		// out of Engine.Scenes.
		Scenes.Register();
		Engine.Start(prefsFile, "01_Splash");
	}

	/// <summary>Follows one typed line; false on quit. What it can't follow it prints.</summary>
	public static bool Run(string line)
	{
		// Any exception from a command, such as a missing word, a bad number or an unknown key, is
		// printed, and the loop keeps reading.
		try {
			return Do(line);
		} catch (Exception e) {
			Console.WriteLine("error: " + e.Message);
			return true;
		}
	}

	public static bool Do(string line)
	{
		// The line is split into at most three words, and the third keeps the rest of the line.
		// "Obj Method two words" therefore sends "two words" as one argument.
		string[] word = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return true;
		switch (word[0]) {
		case "quit":
			return false;
		case "wait":
			// Frames run while more than half a step is left. With Step at 0.02, "wait 1" runs 50
			// frames. Float drift near the end can neither add nor drop a frame.
			for (float left = float.Parse(word[1], CultureInfo.InvariantCulture); left > Engine.Step / 2; left -= Engine.Step) Engine.Frame();
			return true;
		case "tap":
			Engine.Frame(true);
			return true;
		case "key":
			// Enum.Parse is case-sensitive, and an unknown key name throws.
			Engine.Frame(false, (KeyCode)Enum.Parse(typeof(KeyCode), word[1]));
			return true;
		case "swipe":
			// Any direction word other than "left" swipes right.
			Gesture.Swipe(new Vector2(word[1] == "left" ? -1 : 1, 0));
			Engine.Frame();
			return true;
		case "show":
			Show(word.Length > 1 ? word[1] : "");
			return true;
		}
		// "hit X" names its target in the second word. Every other command, "X Method [argument]",
		// names it in the first.
		string name = word[word[0] == "hit" ? 1 : 0];
		GameObject target = Find(name);
		tk2dButton button = target != null ? target.GetComponent<tk2dButton>() : null;
		if (target == null) {
			Console.WriteLine("no object " + name + " in this scene");
		} else if (word[0] == "hit") {
			Collider collider = target.GetComponent<Collider>();
			if (!target.activeSelf || (collider != null && !collider.enabled))
				Console.WriteLine(target.name + " is inactive or its collider is off: the ball can't touch it");
			else {
				// With no physics, a hit is faked by sending the Ball a collision with the target.
				// This needs an object named "Ball" in the scene.
				Find("Ball").SendMessage("OnCollisionEnter", new Collision(target));
				Engine.Frame();
			}
		} else if (button != null && !button.enabled) {
			Console.WriteLine(target.name + "'s button is disabled: the press is ignored");
		} else {
			// The argument goes as a string, or as null when none was typed. Engine.Call then
			// looks for a method that takes no value.
			target.SendMessage(word[1], word.Length > 2 ? word[2] : null);
			Engine.Frame();
		}
		return true;
	}

	/// <summary>
	/// Gives the first object whose name matches exactly, or null if there is none.
	/// </summary>
	public static GameObject Find(string name) { return Engine.Objects.Find(go => go.name == name); }

	static void Show(string prefix)
	{
		foreach (GameObject go in Engine.Objects) {
			// An empty prefix matches every name, so "show" on its own lists all objects.
			if (!go.name.StartsWith(prefix)) continue;
			string state = go.name + (go.activeSelf ? " active" : " inactive");
			tk2dTextMesh text = go.GetComponent<tk2dTextMesh>();
			if (text != null) state += " text \"" + text.text + "\" colour " + text.color;
			tk2dSprite sprite = go.GetComponent<tk2dSprite>();
			if (sprite != null) state += " colour " + sprite.color + (sprite.spriteName != null ? " sprite " + sprite.spriteName : "");
			state += " at " + go.transform.position;
			tk2dButton button = go.GetComponent<tk2dButton>();
			if (button != null) state += button.enabled ? " button on" : " button off";
			Console.WriteLine(state);
		}
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game the way the program does, with a prefs file of its own,
/// and reads what the game prints.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(output);
		Host.Start(PrefsFile);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(PrefsFile);
	}

	/// <summary>Follows the typed lines as the host does; a line it can't follow fails the test.</summary>
	protected void Play(params string[] lines)
	{
		foreach (string line in lines) Host.Do(line);
	}

	protected string Output { get { return output.ToString(); } }

	protected static GameObject Find(string name) { return Host.Find(name); }

	protected static string Text(string name) { return Find(name).GetComponent<tk2dTextMesh>().text; }

	protected static bool Active(string name) { return Find(name).activeSelf; }
}

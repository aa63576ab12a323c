using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program as the start does, on a save in memory, and reads what it prints.
/// </summary>
public class Game
{
	public readonly StringWriter output = new StringWriter();

	public Game(bool tutorialDone = true)
	{
		Commands.Out = output;
		Commands.Start(null);
		if (tutorialDone) PlayerPrefsX.SetBool("isTuotialActive", false);
	}

	public string Do(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (string line in lines) Commands.Run(line);
		return output.ToString();
	}

	public GameObject Find(string path) { return Commands.Find(path); }

	public T Get<T>(string path) where T : class { return Find(path).GetComponent<T>(); }

	public string Text(string path) { return Get<UILabel>(path).text; }
}

// Stand-in for the PlayerPrefsX helper: bools kept as 0/1 ints under the same PlayerPrefs key, and
// arrays kept as comma-separated text under their key.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }

	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }

	public static void SetBoolArray(string key, bool[] boolArray) { PlayerPrefs.SetString(key, string.Join(",", boolArray.Select(b => b ? 1 : 0))); }

	public static void SetIntArray(string key, int[] intArray) { PlayerPrefs.SetString(key, string.Join(",", intArray)); }

	public static bool[] GetBoolArray(string key, int defaultSize) { return GetIntArray(key, defaultSize).Select(i => i == 1).ToArray(); }

	public static int[] GetIntArray(string key, int defaultSize)
	{
		string saved = PlayerPrefs.GetString(key);
		return saved == string.Empty ? new int[defaultSize] : saved.Split(',').Select(int.Parse).ToArray();
	}
}

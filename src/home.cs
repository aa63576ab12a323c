using UnityEngine;

/// <summary>
/// The home screen. The level progress arrays are read back from the save when it wakes, so a win
/// after a restart adds to what was saved before.
/// </summary>
public class home : MonoBehaviour {
	public static bool isFromGamePlay;
	public static int totalUpgradabale_items;
	public static bool[] unlockLevel_first = new bool[51];
	public static int[] starLevel_first = new int[51];

	void Awake () {
		unlockLevel_first = PlayerPrefsX.GetBoolArray ("unlockLevel_first", 51);
		starLevel_first = PlayerPrefsX.GetIntArray ("starLevel_first", 51);
	}
}

using UnityEngine;

/// <summary>
/// Sits on "barbase" under the loading screen. A scene named in nextLevel is loaded once; with
/// nothing pending the loading screen hides itself.
/// </summary>
public class loadingScreenHandling : MonoBehaviour {
	public string nextLevel;

	void Update () {
		if (!string.IsNullOrEmpty (nextLevel)) {
			string level = nextLevel;
			nextLevel = string.Empty;
			Application.LoadLevel (level);
		} else {
			transform.parent.gameObject.SetActive (false);
		}
	}
}

using UnityEngine;

/// <summary>
/// On the Dustbin: once an item has gone in and the lid is closed, the lid animation plays once.
/// </summary>
public class dustbinHandling : MonoBehaviour {

	public void checkForDustbin () {
		GetComponent<Animation> ().Play ();
	}
}

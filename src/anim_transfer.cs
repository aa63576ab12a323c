/*
 * Slides the object from one transform to another at 15 units per second; on arrival it either
 * ends the level or settles customer cash, then hides itself.
 */
using UnityEngine;

public class anim_transfer : MonoBehaviour {

	public Transform initial_pos;
	public Transform final_pos;
	// Use this for initialization
	void OnEnable () {
		// Resetting on every enable lets the slide replay each time the object is shown.
		transform.position = initial_pos.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Exact comparison works because MoveTowards lands exactly on the target once within one
		// step.
		if (transform.position != final_pos.position) {
			transform.position = Vector3.MoveTowards(transform.position, final_pos.position, Time.deltaTime * 15) ;
		} else {
			if( DataEntry.level_time <= 0){
				if ( !GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().isCustomerOnScreen() ) {
					GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().checkForLevelOver (0);
				}
			} else {
				if ( !GameObject.Find("CustomerGeneration").GetComponent<CustomerGenration>().isCustomerOnScreen() ) {
					GameObject.Find ("CustomerGeneration").GetComponent<CustomerGenration>().allCustomerCashCompleted();
				}
			}
			// Deactivating stops Update until the object is enabled again.
			this.gameObject.SetActive(false);
		}
	}
}

using UnityEngine;

/// <summary>
/// On the tomato and lettuce that burgerToppings makes, and on the ketchup. A tap puts the topping
/// on the first burger (the first hotdog, for the ketchup) that lacks it. A tomato or lettuce is
/// used up, so burgerToppings makes the next one; the ketchup stays.
/// </summary>
public class toppingHandling : MonoBehaviour {

	void OnMouseDown () {
		if (GameUIHandling.isStopForPromptOnly) {
			return;
		}
		bool isSauce = name == "ketchup";
		string child = isSauce ? "sauce" : name;
		GameObject[] items = isSauce ? new GameObject[] { raw_data.sausage1, raw_data.sausage2, raw_data.sausage3 } : new GameObject[] { raw_data.burger1, raw_data.burger2, raw_data.burger3 };
		foreach (GameObject item in items) {
			if (item != null && !item.transform.Find (child).gameObject.activeSelf) {
				item.transform.Find (child).gameObject.SetActive (true);
				item.GetComponent<itemsHandling> ().changeBurgerSasImg_local ();
				if (!isSauce) {
					Destroy (gameObject);
				}
				return;
			}
		}
	}
}

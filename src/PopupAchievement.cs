/*
 * Slides a popup with the given title into view, holds it, then slides it away and destroys it.
 * Awake caches the Title label, so it must run before ShowPopup.
 */
using UnityEngine;

public class PopupAchievement : MonoBehaviour {
    private UILabel title;
    private UILabel detail;
    

	void Awake () {
        title = transform.Find("Title").GetComponent<UILabel>();
	}
	
	void Update () {
	
	}
    

    public void ShowPopup(string s_title, float duration, float waitDuration)
    {
        title.text = s_title;

        // Eases local Y to 0 over duration, then waits waitDuration and eases to 650 before
        // destroying the object; estimated time lets both tweens run independently of the game's
        // time scale.
        LeanTween.moveLocalY(gameObject, 0, duration).setEase(LeanTweenType.easeOutCubic).setUseEstimatedTime(true).setOnComplete(() =>
        {


            LeanTween.moveLocalY(gameObject, 650, duration).setOnComplete(() =>
            {
                Destroy(this.gameObject);
            }).setEase(LeanTweenType.easeInCubic).setUseEstimatedTime(true).setDelay(waitDuration);

        });

    }
   
}

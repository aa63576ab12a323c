/*
 * Shows a refill price as digit sprites and, on click, buys ten more units of one cupcake's stock
 * from the saved cash total. The object's name, refill_btn_1 or refill_btn_2, decides which
 * PlayerPrefs count is raised. These are the same counts readyToServeHandling checks before
 * spawning offline.
 */
using UnityEngine;

public class refil_cupcake : MonoBehaviour
{
    public int refilAmount;

    public GameObject Panel_Dialog, TextFlyZone;

    public SoundManager soundManager;

    public Sprite[] NumberImage;
    public GameObject[] NumberObject;
    private string[] NumberArray;

    /// <summary>
    /// The price is redrawn each time the object is enabled, so a changed refilAmount shows on the
    /// next enable.
    /// </summary>
    void OnEnable()
    {
        Coin_Value(refilAmount);
    }

    void Coin_Value(int amount)
    {
        if (amount >= 0)
        {
            // Digits are joined with trailing commas, so 120 becomes "1,2,0," and splits into four
            // entries whose last one is empty. The drawing loop stops one entry short and draws
            // three digits.
            string intval = amount.ToString();
            string ch = string.Empty;
            for (int i = 0; i < intval.Length; i++)
            {
                ch = ch + intval[i] + ",";
            }
            NumberArray = ch.Split(',');
            // All digit slots are hidden first so that a shorter number leaves no stale digits.
            // NumberObject needs at least as many slots as the number has digits.
            for (int j = 0; j < NumberObject.Length; j++)
            {
                NumberObject[j].SetActive(false);
            }
            for (int i = 0; i < NumberArray.Length - 1; i++)
            {
                NumberObject[i].SetActive(true);
                NumberObject[i].GetComponent<SpriteRenderer>().sprite = NumberImage[int.Parse(NumberArray[i])];
            }
        }
    }

    void OnMouseDown()
    {
        if (name == "refill_btn_1")
        {
            // Cash equal to the price is enough. The price is deducted, and the count grows by 10
            // whatever refilAmount is.
            if (refilAmount <= PlayerPrefs.GetInt("Total_Cash"))
            {
                SoundManager.Static.ButtonSoundPlay();
                PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - refilAmount);
                PlayerPrefs.SetInt("cupcake1_count", PlayerPrefs.GetInt("cupcake1_count") + 10);
                SoundManager.Static.PuddingRefillSoundPlay();
            }
            else
            {
                // Otherwise a popup is spawned, parented to Panel_Dialog and reset to unit scale.
                GameObject TextFly_instance = Instantiate(TextFlyZone, new Vector3(0, -1250, 0), Quaternion.identity) as GameObject;
                TextFly_instance.transform.parent = Panel_Dialog.transform;
                TextFly_instance.transform.localScale = Vector3.one;
                TextFly_instance.GetComponent<PopupAchievement>().ShowPopup("Not enough coins.", 0.5f, 0.5f);
                SoundManager.Static.PromptPopUpSoundPlay();
            }
                 
        }
        else if(name == "refill_btn_2")
        {
            if (refilAmount <= PlayerPrefs.GetInt("Total_Cash"))
            {
                SoundManager.Static.ButtonSoundPlay();
                PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") - refilAmount);
                PlayerPrefs.SetInt("cupcake2_count", PlayerPrefs.GetInt("cupcake2_count") + 10);
                SoundManager.Static.PuddingRefillSoundPlay();
            }
            else
            {
                GameObject TextFly_instance = Instantiate(TextFlyZone, new Vector3(0, -1250, 0), Quaternion.identity) as GameObject;
                TextFly_instance.transform.parent = Panel_Dialog.transform;
                TextFly_instance.transform.localScale = Vector3.one;
                TextFly_instance.GetComponent<PopupAchievement>().ShowPopup("Not enough coins.", 0.5f, 0.5f);
                SoundManager.Static.PromptPopUpSoundPlay();
            }
                
        }
    }
}

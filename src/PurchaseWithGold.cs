/*
 * Lets a button spend gold on a chest with two taps, mirroring the gem version. The first tap
 * prompts for confirmation, which lapses after 10 seconds; the second tap subtracts the cost and
 * opens the chest. A cost of 0 is a free claim: it marks the special as bought and hides the offer
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseWithGold : MonoBehaviour {

    public string purchaseObject;
    public int purchaseAmount;
    public int cost;

    private Button button;
    private bool confirmation;
    private Text confirmText;

    // Use this for initialization
    void Start () {
        confirmation = false;
        confirmText = GetComponentInChildren<Text>();
        confirmText.text = "";

        // A free chest starts already confirmed, so its first tap purchases. The purchase clears
        // the flag, so later taps ask for confirmation again.
        if (cost == 0)
        {
            confirmation = true;
        }

        button = GetComponent<Button>();
        button.onClick.AddListener(OnTap);
	}

    public void OnTap()
    {
        if (cost > Manager.instance.getGold())
        {
            confirmText.text = (TranslationText.NotEnoughGold());
            Invoke("ResetConfirmText", 10f);
            return;
        }

        if (confirmation == false)
        {
            confirmText.text = (TranslationText.TapToConfirm());
            confirmation = true;
            // Prevents an older pending reset from clearing this prompt early.
            CancelInvoke("ResetConfirmText");
            Invoke("ResetConfirmText", 10f);
        }
        else
        {
            confirmText.text = "";
            confirmation = false;
            MakePurchase();
        }
    }

    void ResetConfirmText()
    {
        confirmText.text = "";
        confirmation = false;
    }

    public void MakePurchase()
    {
        if (cost > Manager.instance.getGold())
        {
            confirmText.text = (TranslationText.NotEnoughGold());
            Invoke("ResetConfirmText", 10f);
            return;
        }
        // A free claim sets the special to "alreadybought", clears the bought chest type and hides
        // the parent panel. Subtracting 0 gold then leaves the balance as it was.
        if (cost == 0)
        {
            Manager.instance.setSpecialType("alreadybought");
            Manager.instance.setBoughtChestType("");
            transform.parent.gameObject.SetActive(false);
        }
        Manager.instance.subtractGold(cost);
        GetComponent<ChestDisplayController>().OpenChest();
    }
}

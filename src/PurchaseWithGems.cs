/*
 * Lets a button spend gems on a chest with two taps. The first tap shows a confirm prompt that
 * clears after 10 seconds. The second tap subtracts the cost and opens the chest through the
 * ChestDisplayController on the same object. If gems are short, a message is shown instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseWithGems : MonoBehaviour {

    public string purchaseObject;
    public int purchaseAmount;
    public int cost;

    private Button button;
    private bool confirmation;
    private Text confirmText;

    // Use this for initialization
    void Start()
    {
        confirmation = false;
        confirmText = GetComponentInChildren<Text>();
        confirmText.text = "";
        button = GetComponent<Button>();
        button.onClick.AddListener(OnTap);
    }

    public void OnTap()
    {
        if (cost > Manager.instance.getGems())
        {
            confirmText.text = (TranslationText.NotEnoughGems());
            Invoke("ResetConfirmText", 10f);
            return;
        }

        if (confirmation == false)
        {
            confirmText.text = (TranslationText.TapToConfirm());
            confirmation = true;
            // Cancelling first stops an earlier scheduled reset from wiping this new prompt before
            // its 10 seconds are up.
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
        // The balance is checked again because MakePurchase is public and can be reached without
        // OnTap.
        if (cost > Manager.instance.getGems())
        {
            confirmText.text = (TranslationText.NotEnoughGems());
            Invoke("ResetConfirmText", 10f);
            return;
        }
        Manager.instance.subtractGems(cost);
        GetComponent<ChestDisplayController>().OpenChest();
    }
}

/*
 * Applies a completed real-money purchase, identified by a product string. The beginners, warriors
 * and lordsspecial products record the purchase in Manager's history, mark the special as
 * "alreadybought", store the bought chest type, swap the offer panel for the bought-chest panel,
 * and save. Any other product string is treated as a gem amount. Every product then opens the
 * chest through ChestDisplayController.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseWithMoney : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    public void OnPurchaseComplete(string product)
    {
        if (product == "beginners")
        {
            Manager.instance.setSpecialType("alreadybought");
            Manager.instance.setPurchaseHistoryBeginners(true);
            Manager.instance.setBoughtChestType("velvet");
            // Shows sibling panel 7 (velvet) in place of this offer. PurchaseSpecialController
            // shows the same child on its next load, because the bought chest type is now
            // "velvet".
            transform.parent.parent.GetChild(7).gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);
            Manager.instance.SaveGame();
        }
        else if (product == "warriors")
        {
            Manager.instance.setSpecialType("alreadybought");
            Manager.instance.setPurchaseHistoryWarriors(true);
            Manager.instance.setBoughtChestType("velvet");
            transform.parent.parent.GetChild(7).gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);
            Manager.instance.SaveGame();
        }
        else if (product == "lordsspecial")
        {
            Manager.instance.setSpecialType("alreadybought");
            Manager.instance.setPurchaseHistoryLords(true);
            Manager.instance.setBoughtChestType("lords");
            // Lords uses panel 8 and the "lords" chest type, matching the panel
            // PurchaseSpecialController picks for it.
            transform.parent.parent.GetChild(8).gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);
            Manager.instance.SaveGame();
        }
        else
        {
            int gemAmount = 0;
            // A non-numeric product string leaves gemAmount at 0, so 0 gems are recorded.
            int.TryParse(product, out gemAmount);
            Manager.instance.addPurchaseHistoryGems(gemAmount);
        }
        // Runs for every product, after the bundle branches have saved and swapped panels.
        GetComponent<ChestDisplayController>().OpenChest();
    }
}

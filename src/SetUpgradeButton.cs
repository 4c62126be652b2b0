using UnityEngine;
using UnityEngine.UI;
public partial class SetUpgradeButton : MonoBehaviour
{
    public UnitAttributesController unitAttributesController;
    public GameObject upgradePicture;
    public GameObject upgradeSymbol;

    void Start()
    {
        OnSaveLoaded();

    }

    void OnSaveLoaded()
    {
        // The saved score and purchases are not ready during initialisation, so this retries every
        // 0.1 seconds.
        if (Manager.instance.isInitialisation == true)
        {
            Invoke("OnSaveLoaded", 0.1f);
            return;
        }


        //only enable the purchasing page if the player has unlocked the bit where it is available to be used
        //in this case we want it enabled only if they have reached at least 1200 score at some point or made a purchase
        if (Manager.instance.getHighestScoreReached() < 1200 && Manager.instance.getPurchaseHistory().numberOfPurchases == 0)
        {
            // Turning off the Button component blocks clicks, and the picture and symbol are
            // hidden so it does not look usable.
            GetComponent<Button>().enabled = false;
            upgradePicture.SetActive(false);
            upgradeSymbol.SetActive(false);
        }
        else
        {
            GetComponent<Button>().enabled = true;
            upgradePicture.SetActive(true);
            upgradeSymbol.SetActive(true);
        }
    }
    public void OnButtonClick()
    {
        // Upgrades the unit at the selected position.
        unitAttributesController.unitDisplayControllers[unitAttributesController.getUnitPosition()].UpgradeUnit();
    }
}

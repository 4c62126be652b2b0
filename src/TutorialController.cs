/*
 * Shows tutorial hints according to the player's score once Manager has finished initialising. In
 * the MainGame scene it toggles only the whole tutorial canvas. In any other scene it toggles
 * individual hint objects, each within its own score window, so the set of visible hints changes
 * as the score grows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public partial class TutorialController : MonoBehaviour
{    
    public GameObject tutorialCanvas;
    public GameObject howToPlayFlag;
    public GameObject howToChest;
    public GameObject howToBanner;
    public GameObject howToSpecial;
    public GameObject howToStore;
    public GameObject howToAttribute;
    public GameObject howToReplace;
    public GameObject howToGetNewUnits;
    public GameObject howToUpgrade;

    // Start is called before the first frame update
    void Start()
    {
        OnSaveLoad();
    }
    void OnSaveLoad()
    {
        // While Manager is still initialising, this retries every 0.1 seconds so the score isn't
        // read before initialisation ends; if initialisation never ends, it keeps polling.
        if (Manager.instance.isInitialisation == true)
        {
            Invoke("OnSaveLoad", 0.1f);
            return;
        }

        if (SceneManager.GetActiveScene().name == "MainGame")
        {
            if (Manager.instance.getScore() <= 150)
            {
                tutorialCanvas.SetActive(true);
            }
            else
            {
                tutorialCanvas.SetActive(false);
            }
        }
        else
        {
            if (Manager.instance.getScore() < 20)
            {
                howToPlayFlag.SetActive(true);
            }
            else
            {
                howToPlayFlag.SetActive(false);
            }

            // The windows overlap: at a score of 50, the chest and banner hints (30 to 100) and
            // the five hints at 300 or below all show, while the play-flag hint (below 20) is
            // hidden.
            if (Manager.instance.getScore() >= 30 && Manager.instance.getScore() <= 100)
            {
                howToChest.SetActive(true);
                howToBanner.SetActive(true);
            }
            else
            {
                howToChest.SetActive(false);
                howToBanner.SetActive(false);
            }

            if (Manager.instance.getScore() <= 300)
            {
                howToSpecial.SetActive(true);
                howToStore.SetActive(true);
                howToAttribute.SetActive(true);
                howToReplace.SetActive(true);
                howToGetNewUnits.SetActive(true);
            }
            else
            {
                howToSpecial.SetActive(false);
                howToStore.SetActive(false);
                howToAttribute.SetActive(false);
                howToReplace.SetActive(false);
                howToGetNewUnits.SetActive(false);
            }

            // Both bounds are exclusive, so a score of exactly 1600 or 1700 hides the upgrade
            // hint.
            if (Manager.instance.getScore() > 1600 && Manager.instance.getScore() < 1700)
            {
                howToUpgrade.SetActive(true);
            }
            else
            {
                howToUpgrade.SetActive(false);
            }
        }
    } 
}

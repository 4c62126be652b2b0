/*
 * Shows a one-shot banner announcing a newly unlocked unit. On Start, if Manager's flag is set,
 * the flag is cleared and the current score picks the unit. newUnitUnlocked turns on the banner,
 * the texts, the matching icon child and the localized unit name, then hooks the escape button.
 * Clicking that button hides everything again and resets all icon children.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class NewUnitNotificationController : MonoBehaviour
{
	public Text unitTypeText;
	public Text unitUnlockedText;
    public Button escapeButton;
    public GameObject blackBanner;
    public GameObject unitIcon;

    // Start is called before the first frame update
    void Start()
    {
		//Show notification if "displayNewUnitNotification" is true, mainly when transitioning towards a new tier so that player understands what new units have been unlocked
		if(Manager.instance.getDisplayNewUnitNotification())
		{
			// Clearing the flag before showing the banner makes it appear once each time the flag
			// is set, not on every scene load.
			Manager.instance.setDisplayNewUnitNotification(false);
			// Score brackets are 500 wide, starting below 900. A score of 1500 fails the < 900 and
			// < 1400 checks but passes < 1900, so the worker is shown. A score of 4900 or more
			// shows the barrel.
			if(Manager.instance.getScore() < 900)
			{
				newUnitUnlocked("cavalry");
			}
			else if (Manager.instance.getScore() < 1400)
			{
				newUnitUnlocked("shakespeare");
			}
			else if (Manager.instance.getScore() < 1900)
			{
				newUnitUnlocked("worker");
			}
			else if (Manager.instance.getScore() < 2400)
			{
				newUnitUnlocked("catapult");
			}
			else if (Manager.instance.getScore() < 2900)
			{
				newUnitUnlocked("healer");
			}
			else if (Manager.instance.getScore() < 3400)
			{
				newUnitUnlocked("ram");
			}
			else if (Manager.instance.getScore() < 3900)
			{
				newUnitUnlocked("assassin");
			}
			else if (Manager.instance.getScore() < 4400)
			{
				newUnitUnlocked("ballista");
			}
			else if (Manager.instance.getScore() < 4900)
			{
				newUnitUnlocked("mage");
			}
			else
			{
				newUnitUnlocked("barrel");
			}
		} 
    }

	//Update UI to show notification
	public void newUnitUnlocked(string unitType)
	{
		blackBanner.SetActive(true);
		unitTypeText.gameObject.SetActive(true);
		unitUnlockedText.gameObject.SetActive(true);
		blackBanner.SetActive(true);
		escapeButton.gameObject.SetActive(true);
		if(unitType == "cavalry")
		{
			// Each unit maps to a fixed child index of unitIcon, from 2 for cavalry up to 11 for
			// barrel. An unmatched unitType shows no icon and leaves the name text unchanged.
			unitIcon.transform.GetChild(2).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.Cavalry();
		}
		else if(unitType == "shakespeare")
		{
			unitIcon.transform.GetChild(3).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.Shakespeare();
			// Only shakespeare and worker change fontSize. Other units keep whatever size the Text
			// already has.
			unitTypeText.fontSize = 65;
		}
		else if(unitType == "worker")
		{
			unitIcon.transform.GetChild(4).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.Scout();
			unitTypeText.fontSize = 79;
		}
		else if(unitType == "catapult")
		{
			unitIcon.transform.GetChild(5).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.Catapult();
		}
		else if(unitType == "healer")
		{
			unitIcon.transform.GetChild(6).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.Healer();
		}
		else if(unitType == "ram")
		{
			unitIcon.transform.GetChild(7).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.Ram();
		}
		else if(unitType == "assassin")
		{
			unitIcon.transform.GetChild(8).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.Assassin();
		}
		else if(unitType == "ballista")
		{
			unitIcon.transform.GetChild(9).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.ballista();
		}
		else if(unitType == "mage")
		{
			unitIcon.transform.GetChild(10).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.Mage();
		}
		else if(unitType == "barrel")
		{
			unitIcon.transform.GetChild(11).gameObject.SetActive(true);
			unitTypeText.text = TranslationText.Barrel();
		}
		// Removing listeners first keeps repeated calls from attaching TaskOnClick more than once.
		escapeButton.onClick.RemoveAllListeners();
		escapeButton.onClick.AddListener(TaskOnClick);
	}

	//Update UI to hide notification
	void TaskOnClick()
	{
		blackBanner.SetActive(false);
		unitTypeText.text = string.Empty;
		unitTypeText.gameObject.SetActive(false);
		unitUnlockedText.gameObject.SetActive(false);
		blackBanner.SetActive(false);
		escapeButton.onClick.RemoveAllListeners();
		escapeButton.gameObject.SetActive(false);
		// Every icon child is deactivated, not only the one shown, so the next notification starts
		// with no icon visible.
		for(int i = 0; i < unitIcon.transform.childCount; i++)
		{
			unitIcon.transform.GetChild(i).gameObject.SetActive(false);
		}
	}
}

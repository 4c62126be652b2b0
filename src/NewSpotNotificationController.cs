using UnityEngine;
using UnityEngine.UI;

public partial class NewSpotNotificationController : MonoBehaviour
{

    public Button escapeButton;
    public GameObject blackBanner;
    public Text anEmptySpotNotification;

    // Start is called before the first frame update
    void Start()
    {
		//Show notification if "displayNewSpotNotification" is true (which happen when transitioning towards tier 3 even though map already unlocked) and game language is English (otherwise notification would make no sense)
		if(Manager.instance.getDisplayNewSpotNotification() && Manager.instance.getLanguageIndex() == 0)
		{
			Manager.instance.setDisplayNewSpotNotification(false);
			newSpotUnlocked();
		} 
    }

	public void newSpotUnlocked()
	{
		blackBanner.SetActive(true);
		anEmptySpotNotification.gameObject.SetActive(true);
		escapeButton.gameObject.SetActive(true);
		// Clearing listeners first keeps repeated calls from stacking several close handlers on
		// the button.
		escapeButton.onClick.RemoveAllListeners();
		escapeButton.onClick.AddListener(TaskOnClick);
	}

	void TaskOnClick()
	{
		blackBanner.SetActive(false);
		anEmptySpotNotification.gameObject.SetActive(false);
		escapeButton.onClick.RemoveAllListeners();
		escapeButton.gameObject.SetActive(false);
	}
}

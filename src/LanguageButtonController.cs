/*
 * A language choice button. Clicking it stores targetLanguage in Manager. On start, its first
 * child Image marker is shown only when targetLanguage matches Manager's current language index.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageButtonController : MonoBehaviour
{
	public int targetLanguage;

	Image SelectionMarker;

    // Start is called before the first frame update
    void Start()
    {
		GetComponent<Button>().onClick.AddListener(TaskOnClick);
		SelectionMarker = transform.GetChild(0).GetComponent<Image>();
		OnSaveLoaded();
    }

	void OnSaveLoaded()
	{
		if(Manager.instance.isInitialisation)
		{
			// Retries every 0.1 seconds until Manager finishes initialisation, so the marker
			// reflects the loaded language.
			Invoke("OnSaveLoaded", .1f);
			return;
		}
		if(targetLanguage == Manager.instance.getLanguageIndex())
		{
			SelectionMarker.enabled = true;
			
		}
		else
		{
			SelectionMarker.enabled = false;
		}
	}

    public void TaskOnClick(){
		print("Changing language...");
	    SelectionMarker.enabled = true;
		Manager.instance.setLanguageIndex(targetLanguage);
	}
}

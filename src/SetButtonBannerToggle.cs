/*
 * Shows or hides a banner from a Toggle: turning it on stretches the toggle vertically and raises
 * its canvas sort order so it draws above others, and turning it off restores both.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SetButtonBannerToggle : MonoBehaviour
{

    public Toggle bannerToggle;
    public Canvas canvas;
    public GameObject banner;
    private Vector3 buttonScale;
    // Start is called before the first frame update
    void Start()
    {
        bannerToggle = GetComponent<Toggle>();
        bannerToggle.onValueChanged.AddListener(TaskOnClick);
        canvas = GetComponent<Canvas>();
        
        banner.SetActive(false);
        // The scale captured here is what toggle-off restores, so it must be read before the first
        // stretch.
        buttonScale = bannerToggle.transform.localScale;
    }

    public void TaskOnClick(bool toggleValue)
    {
        if(toggleValue)
        {
            banner.SetActive(true);
            bannerToggle.transform.localScale = new Vector3(1, 5, 1);
            canvas.sortingOrder = 20;
        }
        else
        {
            banner.SetActive(false);
            bannerToggle.transform.localScale = buttonScale;
            canvas.sortingOrder = 2;
        }
    }
}

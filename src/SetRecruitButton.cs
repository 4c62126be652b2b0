/*
 * Forwards a click to the SelectNewUnitCanvasController three levels up, passing recruitIndex as
 * the recruit slot to choose.
 */
using UnityEngine;
using UnityEngine.UI;
public class SetRecruitButton : MonoBehaviour
{
    private Button recruitButton;
    public int recruitIndex;

    void Start()
    {
        recruitButton = GetComponent<Button>();
        recruitButton.onClick.AddListener(OnButtonClick);
    }
    void OnButtonClick()
    {
        transform.parent.parent.parent.GetComponent<SelectNewUnitCanvasController>().childButtonPushed(recruitIndex);
    }
}

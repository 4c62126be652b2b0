/*
 * Wires its Button so each click asks the UnitAttributesController two levels up to change the
 * value named by buttonType by changeAmount.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetBarButton : MonoBehaviour
{
    public int changeAmount;
    public string buttonType;
    public Button barButton;
    // Start is called before the first frame update
    void Start()
    {
        

        barButton = GetComponent<Button>();
        barButton.onClick.AddListener(() => transform.parent.parent.GetComponent<UnitAttributesController>().onChangeValue(buttonType, changeAmount));
      
    }

}

/*
 * On click, dismisses the unit whose display sits at the controller's current unit position.
 */
using UnityEngine;
using UnityEngine.UI;
public class SetDismissButton : MonoBehaviour
{
    public UnitAttributesController unitAttributesController;
    
    public void OnButtonClick()
    {
        unitAttributesController.unitDisplayControllers[unitAttributesController.getUnitPosition()].DismissUnit();
    }
}

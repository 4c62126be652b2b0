/*
 * Holds scene references to two UI canvases and hands them out through plain getters.
 */
using UnityEngine;

public partial class ArmyParentComm : MonoBehaviour {
    public GameObject unitAttributesCanvas;
    public GameObject selectNewUnitCanvas;

    public GameObject getUnitAttributesCanvas () {
        return unitAttributesCanvas;
    }

    public GameObject getSelectNewUnitCanvas () {
        return selectNewUnitCanvas;
    }
}

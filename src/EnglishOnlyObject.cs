/*
 * Deactivates its GameObject at start unless the language index is 0.
 */
using UnityEngine;

public class EnglishOnlyObject : MonoBehaviour {
    void Start () {
        if (Manager.instance.getLanguageIndex() != 0)
            gameObject.SetActive(false);
    }
}

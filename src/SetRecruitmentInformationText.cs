using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets this label to the translated text in Start.
/// </summary>
public class SetRecruitmentInformationText : MonoBehaviour 
{

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Text>().text = TranslationText.RecruitmentInformation();
    }
}

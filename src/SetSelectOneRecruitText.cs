using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets no text, so the label keeps whatever it has in the scene.
/// </summary>
public class SetSelectOneRecruitText : MonoBehaviour 
{

    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

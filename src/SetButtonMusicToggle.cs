/*
 * Calls UserSettings.ToggleMusic on the manager whenever this object's Toggle changes. The new
 * toggle value itself is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class SetButtonMusicToggle : MonoBehaviour {

    public Toggle musicToggle;

    // Use this for initialization
    void Start () {
        musicToggle=this.GetComponent<Toggle>();
        musicToggle.onValueChanged.AddListener (TaskOnClick);
    }

    void TaskOnClick(bool toggleValue){
       Manager.instance.GetComponent<UserSettings>().ToggleMusic();
    }
}

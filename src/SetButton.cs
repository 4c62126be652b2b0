/*
 * Starts game setup through the network manager's createGame component on the first click. That
 * click removes every listener on the button, so later clicks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class SetButton : MonoBehaviour {

    public Button buttonBattle;

    // Use this for initialization
    void Start () {
        buttonBattle=this.GetComponent<Button>();
        buttonBattle.onClick.AddListener (TaskOnClick);
    }

    void TaskOnClick(){
        buttonBattle.onClick.RemoveAllListeners ();
        NetworkManager.singleton.GetComponent<createGame>().BeginSetup();
    }
}

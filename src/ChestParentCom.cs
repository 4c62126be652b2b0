/*
 * Decides at load whether any saved chest is still inside its unlock window, and keeps that flag
 * and an opening-UI flag for the chest displays. OnSaveLoaded retries every 0.1 seconds until
 * Manager finishes initialising. Changing the unlocking flag tells each ChestDisplayController
 * below this object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Chest{
    /// <summary>
    /// Unix seconds when opening began, compared in OnSaveLoaded.
    /// </summary>
    public int startOpeningTime = 0;
    public string chestType = "";
}

public class ChestParentCom : MonoBehaviour
{
	private bool isChestUnlocking;
	private bool isOpeningUI;
	private DateTime epochStart;

     void Start(){
		OnSaveLoaded ();
	}

	void OnSaveLoaded(){
		if (Manager.instance.isInitialisation) {
			// Polls until the save data is ready.
			Invoke("OnSaveLoaded", 0.1f);
			return;
		}


		epochStart = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		setIsOpeningUI (false);


		for (int i = 0; i < Manager.instance.getGameChests().Length; i++) {
			string _chestType = Manager.instance.getGameChests () [i].chestType;
			int _unlockTime = 0;
			// An unrecognised type keeps an unlock time of 0.
			if (_chestType == "wooden")
				_unlockTime = Manager.instance.getWoodenUnlockTime ();
			else if (_chestType == "golden")
				_unlockTime = Manager.instance.getGoldenUnlockTime ();
			else if (_chestType == "velvet")
				_unlockTime = Manager.instance.getVelvetUnlockTime ();
			else if (_chestType == "eye")
				_unlockTime = Manager.instance.getEyeUnlockTime ();
			else if (_chestType == "lords")
				_unlockTime = Manager.instance.getLordsUnlockTime ();
			else if (_chestType == "bright")
				_unlockTime = Manager.instance.getBrightUnlockTime ();

			// For example, a start of 1000 plus a wooden time of 300 counts as unlocking through
			// second 1300. The break keeps the first hit; with no chests the flag stays false.
			if ((int)(DateTime.UtcNow - epochStart).TotalSeconds <= Manager.instance.getGameChests () [i].startOpeningTime + _unlockTime) {
				isChestUnlocking = true;
				break;
			} else {
				isChestUnlocking = false;
			}



		}
	}

	public bool getIsChestUnlocking(){
		return isChestUnlocking;
	}

	public void setIsChestUnlocking(bool _isChestUnlocking){
		isChestUnlocking = _isChestUnlocking;
        // Without includeInactive, inactive children are skipped.
        ChestDisplayController[] chestDisplays = GetComponentsInChildren<ChestDisplayController>();
        for (int i = 0; i < chestDisplays.Length; i++)
        {
            chestDisplays[i].OnOtherUnlockingChange();
        }
	}

	public bool getIsOpeningUI(){
		return isOpeningUI;
	}

	public void setIsOpeningUI(bool _isOpeningUI){
		isOpeningUI = _isOpeningUI;
	}
}

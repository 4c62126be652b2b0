/*
 * Drives one slot of the army menu. Once the save has loaded, it binds the slot to the Manager's
 * unit at unitPosition and shows that unit's model, an unlock offer or a locked marker. Taps are
 * routed to upgrade, unlock, dismiss or selection. EnableUnit rebuilds the slot's view, costs and
 * button listeners, and it runs again after every change. Upgrades and unlocks use a two-tap
 * confirmation, and ResetConfirmations clears the prompt ten seconds later. Dismissing and
 * unlocking hand off to the selection canvas reached through ArmyParentComm.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class UnitDisplayController : MonoBehaviour {

	/// <summary>
	/// Index into Manager.instance.getGameUnits(), which also sets unlockCost; slots 0 and 1 are
	/// filled automatically.
	/// </summary>
	public int unitPosition;
	/// <summary>
	/// Set by the first upgrade tap; a second tap while it is set performs the upgrade.
	/// </summary>
	public bool confirmUpgrade;
	public Text confirmUpgradeText;
	public GameObject unitGameObject;
	public bool confirmUnlock;
	/// <summary>
	/// Minimum Manager score at which an empty slot offers unlocking, provided the previous slot
	/// holds a named unit.
	/// </summary>
	public int scoreNeededToUnlock;
	private Unit thisUnit;
	private Button unitButton;
	private ArmyParentComm armyParentComm;
	private int unlockCost;
	private int upgradeCost;
	private Text unlockText;
	private Text unlockCostText;

	// Use this for initialization
	void Start()
	{
		OnSaveLoaded();
	}

	/// <summary>
	/// Retries itself every 0.1 seconds while the Manager is still initialising, so nothing below
	/// reads units before they are loaded.
	/// </summary>
	void OnSaveLoaded()
	{
		if (Manager.instance.isInitialisation)
		{
			Invoke("OnSaveLoaded", 0.1f);

		}
		else
		{
			confirmUpgrade = false;
			unitGameObject = transform.Find("MenuUnit").gameObject;
			thisUnit = Manager.instance.getGameUnits()[unitPosition];
			// The int cast binds before the multiply. Slot 2 costs 2^0*300 = 300, slot 3 costs 600
			// and slot 4 costs 1200. Slots 0 and 1 give (int)0.25 and (int)0.5, both 0.
			unlockCost = (int)Mathf.Pow(2, unitPosition-2)*300;
			unlockText = transform.Find("Text").GetComponent<Text>();
			unlockCostText = unlockText.transform.Find("Cost").GetComponent<Text>();
			armyParentComm = transform.parent.GetComponentInParent<ArmyParentComm>();
			unitButton = GetComponent<Button>();
			EnableUnit();
			// The first slot starts out selected.
			if(unitPosition == 0){
				SetUpCanvas();
			}
		}
	}

	public int getUpgradeCost(){
		return upgradeCost;
	}

	void ResetConfirmations(){
		confirmUpgrade = false;
		confirmUnlock = false;
		confirmUpgradeText.text = TranslationText.Upgrade();
		// The unlock text is restored only when it shows one of these prompts, so an occupied
		// slot's empty text stays empty.
		if(unlockText.text == TranslationText.TapToConfirm() || unlockText.text == TranslationText.NotEnoughGold()){
			unlockText.text = TranslationText.Unlock();
		}
	}

	public void UpgradeUnit()
	{
		// A level of 9 or more shows the same not-enough-gold text as a gold shortfall.
		if (upgradeCost > Manager.instance.getGold() || thisUnit.level >= 9)
		{
			confirmUpgradeText.text = TranslationText.NotEnoughGold();
			Invoke("ResetConfirmations", 10);
		}
		else
		{
			if (!confirmUpgrade)
			{
				confirmUpgrade = true;
				confirmUpgradeText.text = TranslationText.TapToConfirm();
				// Cancelling first keeps an earlier pending reset from clearing this new prompt
				// early.
				CancelInvoke("ResetConfirmations");
				Invoke("ResetConfirmations", 10);
			}
			else
			{
				confirmUpgrade = false;
				// Gold is charged at the current level's cost, and EnableUnit below then
				// recomputes upgradeCost from the new level.
				Manager.instance.subtractGold(upgradeCost);
				Manager.instance.addValueGameUnit(unitPosition, "level", 1);
				print(Manager.instance.getGameUnits()[unitPosition].level);
				EnableUnit();
				SetUpCanvas();
			}
		}
	}

	public void DismissUnit(){
		// Passes -100000 for each of the four attributes, then switches to the selection canvas
		// for this slot.
		armyParentComm.getUnitAttributesCanvas().GetComponent<UnitAttributesController>().onChangeValue("health", -100000);
		armyParentComm.getUnitAttributesCanvas().GetComponent<UnitAttributesController>().onChangeValue("speed", -100000);
		armyParentComm.getUnitAttributesCanvas().GetComponent<UnitAttributesController>().onChangeValue("damage", -100000);
		armyParentComm.getUnitAttributesCanvas().GetComponent<UnitAttributesController>().onChangeValue("range", -100000);
		armyParentComm.getUnitAttributesCanvas().SetActive(false);
		armyParentComm.getSelectNewUnitCanvas().SetActive(true);
		// The slot index is assigned before Reset is called.
		armyParentComm.getSelectNewUnitCanvas().GetComponent<SelectNewUnitCanvasController>().gameUnitIndex = unitPosition;
		armyParentComm.getSelectNewUnitCanvas().GetComponent<SelectNewUnitCanvasController>().Reset();
	}

	public void EnableUnit()
	{
		// Clearing listeners first keeps repeated calls from stacking handlers on the button.
		unitButton.onClick.RemoveAllListeners();
		thisUnit = Manager.instance.getGameUnits()[unitPosition];
		unlockCostText.gameObject.SetActive(false);
		transform.Find("CancelImage").gameObject.GetComponent<Image>().enabled = false;
		unlockText.text = string.Empty;

		unitButton.onClick.AddListener(SetUpCanvas);
		// This is the unselected size; DisplayThisUnit enlarges the model to 47.
		unitGameObject.transform.localScale = new Vector3(37.5f, 37.5f, 37.5f);
		// The cost doubles per level: level 0 costs 500 and level 3 costs 2^3*500 = 4000.
		upgradeCost = (int)(Mathf.Pow(2, thisUnit.level) * 500f);

		// The first child holds twelve models in the same order as the type checks below. All are
		// hidden here, and then the matching one is shown.
		for (int i = 0; i < 12; i++)
		{
			gameObject.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
		}

		if (thisUnit.type == "swordsman")
		{
			gameObject.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "archer")
		{
			gameObject.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "cavalry")
		{
			gameObject.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);

		}
		else if (thisUnit.type == "shakespeare")
		{
			gameObject.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "worker")
		{
			gameObject.transform.GetChild(0).GetChild(4).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "catapult")
		{
			gameObject.transform.GetChild(0).GetChild(5).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "healer")
		{
			gameObject.transform.GetChild(0).GetChild(6).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "ram")
		{
			gameObject.transform.GetChild(0).GetChild(7).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "assassin")
		{
			gameObject.transform.GetChild(0).GetChild(8).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "ballista")
		{
			gameObject.transform.GetChild(0).GetChild(9).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "mage")
		{
			gameObject.transform.GetChild(0).GetChild(10).gameObject.SetActive(true);
		}
		else if (thisUnit.type == "barrel")
		{
			gameObject.transform.GetChild(0).GetChild(11).gameObject.SetActive(true);
		}
		else
		{
			// Any other type, such as an empty slot, gets no selection listener.
			unitButton.onClick.RemoveAllListeners();

			// Slots 0 and 1 are filled with a named swordsman or archer and EnableUnit runs again.
			// The recursion ends because the new type matches a branch above.
			if(unitPosition == 0){
				Unit newUnit = new Unit();
				newUnit.type = "swordsman";
				newUnit.name = Manager.instance.getRandomName();
				Manager.instance.setGameUnit(newUnit, 0);
				EnableUnit();
			}else if(unitPosition == 1){
				Unit newUnit = new Unit();
				newUnit.type = "archer";
				newUnit.name = Manager.instance.getRandomName();
				Manager.instance.setGameUnit(newUnit, 1);
				EnableUnit();
				print("archer name " + newUnit.name);
			}else if (Manager.instance.getScore() >= scoreNeededToUnlock && Manager.instance.getGameUnits()[unitPosition - 1].name != string.Empty)
			{
				// Only slots 2 and up reach this branch, so unitPosition - 1 is a valid index.
				unlockText.text = TranslationText.Unlock();
				unlockCostText.gameObject.SetActive(true);
				unlockCostText.text = unlockCost.ToString();
				unitButton.onClick.AddListener(UnlockPlatform);
			}
			else
			{
				// Locked: either the score is too low or the previous slot has no name.
				transform.Find("CancelImage").gameObject.GetComponent<Image>().enabled = true;

			}
		}
	}

	/// <summary>
	/// Uses the same two-tap flow as UpgradeUnit, but charges unlockCost.
	/// </summary>
	void UnlockPlatform()
	{
		if (unlockCost > Manager.instance.getGold())
		{
			unlockText.text = TranslationText.NotEnoughGold();
			Invoke("ResetConfirmations", 10);
		}
		else
		{
			if (!confirmUnlock)
			{
				confirmUnlock = true;
				unlockText.text = TranslationText.TapToConfirm();
				Invoke("ResetConfirmations", 10);
			}
			else
			{
				// After paying, the selection canvas opens for this slot, and childButtonPushed(0)
				// is sent before a final Reset.
				Manager.instance.subtractGold(unlockCost);
				armyParentComm.getUnitAttributesCanvas().SetActive(false);
				armyParentComm.getSelectNewUnitCanvas().SetActive(true);
				armyParentComm.getSelectNewUnitCanvas().GetComponent<SelectNewUnitCanvasController>().gameUnitIndex = unitPosition;
				armyParentComm.getSelectNewUnitCanvas().GetComponent<SelectNewUnitCanvasController>().Reset();
				armyParentComm.getSelectNewUnitCanvas().GetComponent<SelectNewUnitCanvasController>().childButtonPushed(0);
				armyParentComm.getUnitAttributesCanvas().SetActive(false);
				armyParentComm.getSelectNewUnitCanvas().SetActive(true);
				armyParentComm.getSelectNewUnitCanvas().GetComponent<SelectNewUnitCanvasController>().gameUnitIndex = unitPosition;
				armyParentComm.getSelectNewUnitCanvas().GetComponent<SelectNewUnitCanvasController>().Reset();
			}
		}
	}

	/// <summary>
	/// Points the shared attributes canvas at this slot, then enlarges this slot's model.
	/// </summary>
	public void SetUpCanvas()
	{
		armyParentComm.getUnitAttributesCanvas().GetComponent<UnitAttributesController>().setUnitPosition(unitPosition);
		DisplayThisUnit();
	}

	public void DisplayThisUnit(){
		unitGameObject.transform.localScale = new Vector3(47f, 47f, 47f);
	}

}

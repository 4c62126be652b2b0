/*
 * Builds a five-slot army from UI buttons and keeps per-type, per-level counts in army. Start
 * wires every button. A type button stores troopSelected, a level button then calls addTroop, and
 * a slot button calls removeTroop with that slot's label. The slot labels double as state: an
 * empty slot shows its 1-based number, and a filled one shows "Type\nLevel N", which removeTroop
 * parses back into indices.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;

public class Troops : NetworkBehaviour {
	public NetworkLobbyManager networkLobbyManager;
	//Total number of troops
	private int numTroops;
	/// <summary>
	/// Rows are troop types in button order (0 Swordsman to 5 Catapult), and columns are levels 0
	/// to 4, shown to the player as Level 1 to 5. Each cell counts the troops of that type and
	/// level. The array is null until Start runs.
	/// </summary>
	public int[,] army;
	//Army control buttons
	public Button armyButton0;
	public Button armyButton1;
	public Button armyButton2;
	public Button armyButton3;
	public Button armyButton4;
	//Army text
	public Text[] armyText;
	//Army Text
	public Text troopTypeText;
	public Text troopLevel;
	//Maximum troops
	private int maxTroops = 5;
	/// <summary>
	/// Sized to match maxTroops; changing one means changing the other.
	/// </summary>
	private int[] troopTypeArray = new int[5];
	private int[] troopLevelArray = new int[5];
	//Add troops button. Buttons for troop selection
	public Button swordsmanButton;
	public Button archerButton;
	public Button knightButton;
	public Button spearmanButton;
	public Button scoutButton;
	public Button catapultButton;

	//Troops Selected
	private int troopSelected;
	private int levelSelected;
	//Buttons for levels
	public Button level1;
	public Button level2;
	public Button level3;
	public Button level4;
	public Button level5;
	// Use this for initialization
	void Start () {
		// The cast throws InvalidCastException if the active NetworkManager is not a
		// NetworkLobbyManager.
		networkLobbyManager = (NetworkLobbyManager)NetworkManager.singleton;

		//Six troop types with five levels each.
		army = new int[6, 5];

		// Each button field must be assigned in the Inspector beforehand; otherwise GetComponent
		// throws NullReferenceException here.
		armyButton0 = armyButton0.GetComponent<Button>();
		armyButton1 = armyButton1.GetComponent<Button>();
		armyButton2 = armyButton2.GetComponent<Button> ();
		armyButton3 = armyButton3.GetComponent<Button>();
		armyButton4 = armyButton4.GetComponent<Button>();
		// The label is read when the button is clicked, so removeTroop gets the slot's current
		// contents.
		armyButton0.onClick.AddListener(() => 
			{
				removeTroop(armyText[0].text, 0);
			}
		);
		armyButton1.onClick.AddListener(() => 
			{
				removeTroop(armyText[1].text, 1);
			}
		);
		armyButton2.onClick.AddListener(() => 
			{
				removeTroop(armyText[2].text, 2);
			}
		);
		armyButton3.onClick.AddListener(() => 
			{
				removeTroop(armyText[3].text, 3);
			}
		);
		armyButton4.onClick.AddListener(() => 
			{
				removeTroop(armyText[4].text, 4);
			}
		);
		// Marks every slot as empty by showing its own number, "1" to "5", the marker that
		// addTroop searches for and removeTroop restores.
		for (int b = 0; b < maxTroops; b++) {
			armyText [b].text = (b + 1).ToString ();
		}
		swordsmanButton = swordsmanButton.GetComponent<Button>();
		archerButton = archerButton.GetComponent<Button>();
		knightButton = knightButton.GetComponent<Button>();
		spearmanButton = spearmanButton.GetComponent<Button>();
		scoutButton = scoutButton.GetComponent<Button>();
		catapultButton = catapultButton.GetComponent<Button>();

		// These indices must match the army rows, findTroopType and setTroopTypeText.
		swordsmanButton.onClick.AddListener(() => 
			{
				setTroopSelected(0);
			}
		);
		archerButton.onClick.AddListener(() =>
			{
				setTroopSelected(1);
			}
		);
		knightButton.onClick.AddListener(() => 
			{
				setTroopSelected(2);
			}
		);
		spearmanButton.onClick.AddListener(() =>
			{
				setTroopSelected(3);
			}
		);
		scoutButton.onClick.AddListener(() => 
			{
				setTroopSelected(4);
			}
		);
		catapultButton.onClick.AddListener(() =>
			{
				setTroopSelected(5);
			}
		);
		level1 = level1.GetComponent<Button>();
		level2 = level2.GetComponent<Button>();
		level3 = level3.GetComponent<Button>();
		level4 = level4.GetComponent<Button>();
		level5 = level5.GetComponent<Button>();
		// Level buttons pass zero-based levels, so level1 adds to column 0.
		level1.onClick.AddListener(() => 
			{
				addTroop (0);
			}
		);
		level2.onClick.AddListener(() => 
			{
				addTroop (1);
			}
		);
		level3.onClick.AddListener(() => 
			{
				addTroop (2);
			}
		);
		level4.onClick.AddListener(() => 
			{
				addTroop (3);
			}
		);
		level5.onClick.AddListener(() => 
			{
				addTroop (4);
			}
		);

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Adds one troop of the current type at the given level. For example, with troopSelected 1,
	/// level 2 and slots "1", "Knight\nLevel 1", "3" ..., army[1,2] rises by one, numTroops goes up
	/// by one, and slot 0 becomes "Archer\nLevel 3". When five troops already exist, nothing
	/// changes.
	/// </summary>
	private void addTroop(int level){
		if (numTroops < maxTroops) {
			army[troopSelected,level]+=1;
			numTroops+=1;
			//set troopType and Level
			for (int b = 0; b < maxTroops; b++) {
				string emptySlotLabel = (b+1).ToString ();
				// The first slot that still shows its own number is the free one. The break stops
				// the loop so that only that slot is filled.
				if (armyText [b].text == emptySlotLabel) {
					if (troopSelected == 0) {
						armyText [b].text = "Swordsman\nLevel " + (level + 1);
						break;
					} else if (troopSelected == 1) {
						armyText [b].text = "Archer\nLevel " + (level + 1);
						break;
					} else if (troopSelected == 2) {
						armyText [b].text = "Knight\nLevel " + (level + 1);
						break;
					} else if (troopSelected == 3) {
						armyText [b].text = "Spearman\nLevel " + (level + 1);
						break;
					} else if (troopSelected == 4) {
						armyText [b].text = "Scout\nLevel " + (level + 1);
						break;
					} else if (troopSelected == 5) {
						armyText [b].text = "Catapult\nLevel " + (level + 1);
						break;
					}
				}
			}
		} else {
			return;
		}

	}
	/// <summary>
	/// Reverses addTroop using the clicked slot's label. "Archer\nLevel 3" splits on whitespace
	/// into "Archer", "Level" and "3", which gives type 1 and level 2. army[1,2] then drops by one,
	/// the slot is reset to its number, and numTroops falls by one.
	/// </summary>
	private void removeTroop(string text, int position){
		string[] troopText = text.Split ();
		// An empty slot's label such as "3" splits into a single token, so clicking an empty slot
		// does nothing.
		if (troopText.Length < 3) {
			return;
		}
		int type = findTroopType (troopText [0]);
		// int.Parse throws FormatException if the third token is not a number; labels written by
		// addTroop always end in a number.
		int level = int.Parse (troopText [2]) - 1;
		if (army [type, level] > 0) {
			army [type, level] -= 1;
			armyText [position].text = (position+1).ToString();
			numTroops--;
		} else {
			return;
		}
	}
	/// <summary>
	/// Fills a slot whose text is null by moving the next slot's label left and recursing on the
	/// next slot, so the gap travels right. When the next slot already shows its empty number, the
	/// gap itself becomes an empty label.
	/// </summary>
	private void shuffleTroops(int position){
		if (armyText [position].text == null) {
			if (armyText [position + 1].text == (position + 2).ToString ()) {
				armyText [position].text = (position + 1).ToString ();
			} else if (position == 4) {
				armyText [4].text = (5).ToString ();
			} else {
				armyText [position].text = armyText [position + 1].text;
				armyText [position + 1].text = null;
				shuffleTroops (position + 1);
			}
		}
	}
	/// <summary>
	/// Maps a label's first word back to its army row; any unknown word counts as Swordsman (0).
	/// </summary>
	private int findTroopType(string troop){
		Debug.Log (troop);
		if (troop == "Swordsman") {
			return 0;
		} else if (troop == "Archer") {
			return 1;
		} else if (troop == "Knight") {
			return 2;
		} else if (troop == "Spearman") {
			return 3;
		} else if (troop == "Scout") {
			return 4;
		} else if (troop == "Catapult") {
			return 5;
		} else {
			//Default troop is swordsman
			return 0;
		}
	}
	/// <summary>
	/// Only records the type; nothing is added until a level button is pressed. Before any type
	/// button is pressed, troopSelected is 0, so level buttons add swordsmen.
	/// </summary>
	private void setTroopSelected(int troop){
		Debug.Log ("ButtonPressed");
		troopSelected = troop;
		setTroopTypeText (troop);
	}
	private void setTroopTypeText(int troop){
		if (troop == 0) {
			troopTypeText.text = "Select Swordsman Level";
		} else if (troop == 1) {
			troopTypeText.text = "Select Archer Level";
		} else if (troop == 2) {
			troopTypeText.text = "Select Knight Level";
		} else if (troop == 3) {
			troopTypeText.text = "Select Spearman Level";
		} else if (troop == 4) {
			troopTypeText.text = "Select Scout Level";
		} else if (troop == 5) {
			troopTypeText.text = "Select Catapult Level";
		}
	}
	private void test(){
		Debug.Log ("testbutton");
	}
	/// <summary>
	/// Returns the field itself rather than a copy, so a caller's changes alter these counts.
	/// </summary>
	public int[,] getArmy(){
		return army;
	}
}

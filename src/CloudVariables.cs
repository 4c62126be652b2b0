/*
 * Holds player progress in static properties shared by all code. Awake replaces the arrays with
 * fixed sizes (12 exp, 4 chests, 9 units) and creates new free and flag chests.
 */
using UnityEngine;

public class CloudVariables : MonoBehaviour {
	public static int gold{ get; set;}
	public static int score{ get; set;}
	public static int gems{ get; set;}
	public static int flagsWon{ get; set; }

	public static Exp[] unitExp{ get; set; }

	public static Chest[] gameChests { get; set; }
	public static Chest freeChest{ get; set; }
	public static Chest flagChest{ get; set; }
    

	public static Unit[] gameUnits{ get; set; }

	void Awake(){
		unitExp = new Exp[12];
		gameChests = new Chest[4];
		freeChest = new Chest ();
		flagChest = new Chest ();
		gameUnits = new Unit[9];
	}
}

/*
 * Serializable player progress with new-player defaults: settings, gold and gems, chest slots, a
 * nine-slot army, twelve experience entries, scores, flag progress, match history and the purchase
 * record.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Save
{
    public bool music=true;
    public int gold=0;
    public Chest special=new Chest();
    public Chest boughtChest=new Chest();
    public Chest[] gameChests=new Chest[4];
    public int qualityLevel=0;
    public Chest freeChest=new Chest();
    public Chest flagChest=new Chest();
    public Unit[] gameUnits=new Unit[9];
    public Exp[] unitExp = new Exp[12];
    public int totalWins = 0;
    public int level = 0;
    public int score = 0;
    public int highestScoreReached=0;
    public int gems=0;
    public int flagsWon=0;
    public int flagsNeeded=0;
    /// <summary>
    /// Spawner averages these results and reads the first three as the latest matches.
    /// </summary>
    public List<int> recentMatchHistory=new List<int>();
    public int languageIndex=0;
    public PurchaseHistory purchaseHistory=new PurchaseHistory();
}

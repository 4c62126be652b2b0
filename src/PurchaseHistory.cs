/*
 * Serializable purchase record; Spawner compares mostRecentPurchase against current Unix seconds.
 */
using UnityEngine;

[System.Serializable]
public class PurchaseHistory
{
    public bool beginners=false;
    public bool warriors=false;
    public bool lords=false;

    public int gems=0;
    public int numberOfPurchases=0;
    public int mostRecentPurchase=0;
}

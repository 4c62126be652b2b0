using UnityEngine;
/// <summary>
/// Counts the player's living units so an effect can check for at least one unit instead of running
/// once per unit.
/// </summary>
public class UnitsAlive : MonoBehaviour 
{    
    //this script is used to determine how many units alive are owned by the player, so for example the lords blessing
    //is only enabled once... to make sure it doesnt run once per unit, but only once if the player has at least one unit


    public int countUnitsAlive;
    
    void Start()
    {
        
        // Starts from zero on every Start, so units must report through addUnitAlive after this
        // runs.
        countUnitsAlive = 0;
    }
    public void addUnitAlive()
    {
        countUnitsAlive++;
    }

    public void subtractUnitAlive()
    {
        // Nothing stops this going below zero if a unit is subtracted twice.
        countUnitsAlive--;
    }

    public int getUnitsAlive()
    {
        return countUnitsAlive; 
    }

}

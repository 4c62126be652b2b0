using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Fills the recruitment page with one random recruit per child, each with a name and an unlocked
/// unit type.
/// </summary>
public class SelectNewUnitCanvasController : MonoBehaviour
{   //this script sets up the recruitment page, by getting a name and a unit type and applying it to the page
    private Unit[] recruits;


    public int gameUnitIndex;

    /// <summary>
    /// The last child is left out of the recruit slots, so there is one recruit for every child but
    /// the last.
    /// </summary>
    public void Reset()
    {
        //recruit the new units
        recruits = new Unit[transform.childCount-1];
        // Each slot holds 12 unit models, and the one at the type's index in the unlocked list is
        // shown.
        for(int x = 0; x < recruits.Length; x++)
        {
            //set the random seed
            UnityEngine.Random.InitState(System.DateTime.UtcNow.Millisecond);

            //disable all the units
            for (int i = 0; i < 12; i++)
            {
                // Every model is hidden first, so only the chosen type ends up visible.
                transform.GetChild(x).GetChild(i).gameObject.SetActive(false);
            }
            //create a random unit
            recruits[x] = new Unit();
            //get a random name
            recruits[x].name = Manager.instance.getRandomName();
            //get a random type
            int typeIndex = UnityEngine.Random.Range(0, Manager.instance.getTypesUnlocked().Length);
            // The index typeIndex picks both the type and the model child, so the unlocked list order
            // must match the child order.
            recruits[x].type = Manager.instance.getTypesUnlocked()[typeIndex];

            //ensure the names and unit types are different
            if (x > 0)
            {
                // A new name is drawn only while it matches the previous recruit and both name
                // lists have more than two entries.
                while(recruits[x].name == recruits[x-1].name && TranslationText.FirstName().Length > 2 && TranslationText.Surname().Length > 2)
                {
                    recruits[x].name = Manager.instance.getRandomName();
                }
                // This loops until the type differs from the previous one, so it never ends if
                // only one type is unlocked.
                while(recruits[x].type == recruits[x-1].type)
                {
                    typeIndex = UnityEngine.Random.Range(0, Manager.instance.getTypesUnlocked().Length);
                    recruits[x].type = Manager.instance.getTypesUnlocked()[typeIndex];
                }
            }

            //enable the character
            transform.GetChild(x).GetChild(typeIndex).gameObject.SetActive(true);
            // The slot needs a child called Name whose first child holds the translated type
            // label.
            Text text = transform.GetChild(x).Find("Name").GetComponent<Text>();
            text.text = recruits[x].name;
            
            //translate the text
            if(recruits[x].type == "swordsman")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Swordsman();
            }
            else if (recruits[x].type == "archer")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Archer();
            }
            else if (recruits[x].type == "cavalry")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Cavalry();
            }
            else if (recruits[x].type == "shakespeare")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Shakespeare();
            }
            else if (recruits[x].type == "worker")
            {
                // The worker type is shown with the scout label.
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Scout();
            }
            else if (recruits[x].type == "catapult")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Catapult();
            }
            else if (recruits[x].type == "healer")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Healer();
            }
            else if (recruits[x].type == "ram")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Ram();
            }
            else if (recruits[x].type == "assassin")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Assassin();
            }
            else if (recruits[x].type == "ballista")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.ballista();
            }
            else if (recruits[x].type == "mage")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Mage();
            }
            else if (recruits[x].type == "barrel")
            {
                text.transform.GetChild(0).GetComponent<Text>().text = TranslationText.Barrel();
            }
        }

    }

    /// <summary>
    /// Replaces the army unit at gameUnitIndex with the chosen recruit, which keeps the old unit's
    /// level.
    /// </summary>
    public void childButtonPushed(int childIndex)
    {
        //get the level of the unit we are replacing 
        recruits[childIndex].level = Manager.instance.getGameUnits()[gameUnitIndex].level;
        
        //set the new unit
        Manager.instance.setGameUnit(recruits[childIndex], gameUnitIndex);


        //bring back the other canvases
       transform.parent.Find("UnitAttributesCanvas").gameObject.SetActive(true);
        // The replaced unit's display is enabled and rebuilt so it shows the new recruit.
        transform.parent.Find("ArmyCanvas").GetChild(gameUnitIndex).GetComponentInChildren<UnitDisplayController>().EnableUnit();
        transform.parent.Find("ArmyCanvas").GetChild(gameUnitIndex).GetComponentInChildren<UnitDisplayController>().SetUpCanvas();
        // The next army slot is also enabled, unless the replaced unit was the last child of
        // ArmyCanvas.
        if (gameUnitIndex < transform.parent.Find("ArmyCanvas").childCount - 1)
            transform.parent.Find("ArmyCanvas").GetChild(gameUnitIndex + 1).GetComponentInChildren<UnitDisplayController>().EnableUnit();
        //disable this canvas
        gameObject.SetActive(false);
    }

}

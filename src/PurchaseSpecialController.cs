/*
 * Chooses the current special chest offer from Manager's saved data and shows the matching child
 * panel. Start calls OnSaveLoaded, which retries once per second while Manager is still
 * initialising. A previously bought velvet or lords chest shows its panel and stops. Otherwise,
 * once turnoverTime seconds have passed since the special started, a new type is chosen from score
 * bands, purchase history and random draws, and the start time is reset to now. An "alreadybought"
 * special can then be replaced by a banded bundle, and the child for the final type is activated.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PurchaseSpecialController : MonoBehaviour {

    /// <summary>
    /// Length of a special in seconds, added to Manager's special start time (in Unix-epoch
    /// seconds).
    /// </summary>
    public int turnoverTime;
    private DateTime epochStart;
    public Text currentExpTotal;
    /// <summary>
    /// Set in Start and exposed through getIsAwake. It is never cleared in this class.
    /// </summary>
    private bool isAwake;
    /// <summary>
    /// 216000 seconds is 60 hours. The first set of bundle offers requires the most recent purchase
    /// to be older than this.
    /// </summary>
    private int timeSincePurchaseModifier = 216000;

    // Use this for initialization
    void Start()
    {
        isAwake = true;
        OnSaveLoaded();
    }

    void OnSaveLoaded()
    {
        // Manager data is not ready yet, so this method re-invokes itself after one second and
        // exits without touching the panels.
        if (Manager.instance.isInitialisation == true)
        {
            Invoke("OnSaveLoaded", 1);
            return;
        }

        // Midnight UTC, 1 January 1970. Seconds since this are compared with the stored times
        // below.
        epochStart = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        // An already-bought velvet or lords chest takes over the panel (child 7 or 8) and no
        // special is chosen.
        if (Manager.instance.getBoughtChest().chestType == "velvet")
        {
            transform.GetChild(7).gameObject.SetActive(true);
            return;
        }
        else if (Manager.instance.getBoughtChest().chestType == "lords")
        {
            transform.GetChild(8).gameObject.SetActive(true);
            return;
        }

        // Strict comparison: with startOpeningTime 1000 and turnoverTime 3600, a new special is
        // chosen only from second 4601 on.
        if ((int)(DateTime.UtcNow - epochStart).TotalSeconds > Manager.instance.getSpecial().startOpeningTime + turnoverTime)
        {
            print(Manager.instance.getPurchaseHistory().mostRecentPurchase);
            // Bundles are tried in order: beginners for scores strictly between 300 and 500,
            // warriors between 1600 and 1750, lords between 2350 and 2500. Each needs to be not
            // the current special, not yet bought, and the last purchase to be older than 60
            // hours.
            if (Manager.instance.getPurchaseHistory().mostRecentPurchase < (int)(DateTime.UtcNow - epochStart).TotalSeconds - timeSincePurchaseModifier && Manager.instance.getSpecial().chestType != "beginners" && Manager.instance.getScore() > 300 && Manager.instance.getScore() < 500 && Manager.instance.getPurchaseHistory().beginners==false)
            {
                Manager.instance.setSpecialType("beginners");
            }
            else if (Manager.instance.getPurchaseHistory().mostRecentPurchase < (int)(DateTime.UtcNow - epochStart).TotalSeconds - timeSincePurchaseModifier && Manager.instance.getSpecial().chestType != "warriors" && Manager.instance.getScore() > 1600 && Manager.instance.getScore() < 1750 && Manager.instance.getPurchaseHistory().warriors == false)
            {
                Manager.instance.setSpecialType("warriors");
            }
            else if (Manager.instance.getPurchaseHistory().mostRecentPurchase < (int)(DateTime.UtcNow - epochStart).TotalSeconds - timeSincePurchaseModifier && Manager.instance.getSpecial().chestType != "lords" && Manager.instance.getScore() > 2350 && Manager.instance.getScore() < 2500 && Manager.instance.getPurchaseHistory().lords == false)
            {
                Manager.instance.setSpecialType("lords");
            }
            else
            {
                // A third each for 0 gold, 1 gems and 2 a unit chest. A draw of 2 with a score
                // below 400 becomes gold, so low scores get gold two times in three.
                UnityEngine.Random.InitState(System.DateTime.UtcNow.Millisecond);
                int randomIndex = UnityEngine.Random.Range(0, 3);
                if (randomIndex == 0 || (randomIndex == 2 && Manager.instance.getScore()<400))
                {
                    Manager.instance.setSpecialType("gold");
                }
                else if (randomIndex == 1)
                {
                    Manager.instance.setSpecialType("gems");
                }
                else
                {
                    UnityEngine.Random.InitState(System.DateTime.UtcNow.Millisecond);
                    // The unit pool grows with score: range = ceil(score / 1000) * 2. A score of
                    // 1500 gives ceil(1.5) = 2 and range 4, so swordsman to shakespeare only.
                    // Above 6000 the range passes 12, and draws of 12 or more match no branch,
                    // leaving the type unchanged.
                    float scoreInThousands = (Manager.instance.getScore() / 1000f);
                    int range = Mathf.CeilToInt(scoreInThousands) * 2;
                    int randomIndex2 = UnityEngine.Random.Range(0, range);
                    if (randomIndex2 == 0)
                    {
                        Manager.instance.setSpecialType("swordsman");
                    }
                    else if (randomIndex2 == 1)
                    {
                        Manager.instance.setSpecialType("archer");
                    }
                    else if (randomIndex2 == 2)
                    {
                        Manager.instance.setSpecialType("cavalry");
                    }
                    else if (randomIndex2 == 3)
                    {
                        Manager.instance.setSpecialType("shakespeare");
                    }
                    else if (randomIndex2 == 4)
                    {
                        Manager.instance.setSpecialType("worker");
                    }
                    else if (randomIndex2 == 5)
                    {
                        Manager.instance.setSpecialType("catapult");
                    }
                    else if (randomIndex2 == 6)
                    {
                        Manager.instance.setSpecialType("healer");
                    }
                    else if (randomIndex2 == 7)
                    {
                        Manager.instance.setSpecialType("ram");
                    }
                    else if (randomIndex2 == 8)
                    {
                        Manager.instance.setSpecialType("assassin");
                    }
                    else if (randomIndex2 == 9)
                    {
                        Manager.instance.setSpecialType("ballista");
                    }
                    else if (randomIndex2 == 10)
                    {
                        Manager.instance.setSpecialType("mage");
                    }
                    else if (randomIndex2 == 11)
                    {
                        Manager.instance.setSpecialType("barrel");
                    }
                }
            }
            // Restarts the timer whichever branch ran, including when no type was set.
            Manager.instance.setSpecialTime((int)(DateTime.UtcNow - epochStart).TotalSeconds);
        }

        // A special marked "alreadybought" after a purchase is offered bundles without the 60-hour
        // rule, using bands strictly between 250 and 500, 1200 and 1400, and 2200 and 2400.
        if (Manager.instance.getSpecial().chestType == "alreadybought")
        {
            if (Manager.instance.getSpecial().chestType != "beginners" && Manager.instance.getScore() > 250 && Manager.instance.getScore() < 500 && Manager.instance.getPurchaseHistory().beginners == false)
            {
                Manager.instance.setSpecialType("beginners");
            }
            else if (Manager.instance.getSpecial().chestType != "warriors" && Manager.instance.getScore() > 1200 && Manager.instance.getScore() < 1400 && Manager.instance.getPurchaseHistory().warriors == false)
            {
                Manager.instance.setSpecialType("warriors");
            }
            else if (Manager.instance.getSpecial().chestType != "lords" && Manager.instance.getScore() > 2200 && Manager.instance.getScore() < 2400 && Manager.instance.getPurchaseHistory().lords == false)
            {
                Manager.instance.setSpecialType("lords");
            }
        }

        //enable correct chest viewer
        if (Manager.instance.getSpecial().chestType == "gold")
        {
            transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (Manager.instance.getSpecial().chestType == "gems")
        {
            transform.GetChild(2).gameObject.SetActive(true);
        }
        else if (Manager.instance.getSpecial().chestType == "beginners")
        {
            transform.GetChild(3).gameObject.SetActive(true);
        }
        else if (Manager.instance.getSpecial().chestType == "warriors")
        {
            transform.GetChild(4).gameObject.SetActive(true);
        }
        else if (Manager.instance.getSpecial().chestType == "lords")
        {
            transform.GetChild(5).gameObject.SetActive(true);
        }
        else if (Manager.instance.getSpecial().chestType == "alreadybought")
        {
           //do nothing
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(true);
            // The unit order 0 to 11 (swordsman to barrel) is used for the icon grandchild,
            // ChestDisplayController.chestPosition and the getUnitExp index alike. An unmatched
            // type leaves child 0 on with no icon selected.
            if (Manager.instance.getSpecial().chestType == "swordsman")
            {
                transform.GetChild(0).GetChild(0).GetChild(0).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 0;
                currentExpTotal.text = (Manager.instance.getUnitExp()[0].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "archer")
            {
                transform.GetChild(0).GetChild(0).GetChild(1).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 1;
                currentExpTotal.text = (Manager.instance.getUnitExp()[1].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "cavalry")
            {
                transform.GetChild(0).GetChild(0).GetChild(2).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 2;
                currentExpTotal.text = (Manager.instance.getUnitExp()[2].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "shakespeare")
            {
                transform.GetChild(0).GetChild(0).GetChild(3).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 3;
                currentExpTotal.text = (Manager.instance.getUnitExp()[3].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "worker")
            {
                transform.GetChild(0).GetChild(0).GetChild(4).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 4;
                currentExpTotal.text = (Manager.instance.getUnitExp()[4].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "catapult")
            {
                transform.GetChild(0).GetChild(0).GetChild(5).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 5;
                currentExpTotal.text = (Manager.instance.getUnitExp()[5].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "healer")
            {
                transform.GetChild(0).GetChild(0).GetChild(6).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 6;
                currentExpTotal.text = (Manager.instance.getUnitExp()[6].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "ram")
            {
                transform.GetChild(0).GetChild(0).GetChild(7).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 7;
                currentExpTotal.text = (Manager.instance.getUnitExp()[7].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "assassin")
            {
                transform.GetChild(0).GetChild(0).GetChild(8).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 8;
                currentExpTotal.text = (Manager.instance.getUnitExp()[8].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "ballista")
            {
                transform.GetChild(0).GetChild(0).GetChild(9).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 9;
                currentExpTotal.text = (Manager.instance.getUnitExp()[9].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "mage")
            {
                transform.GetChild(0).GetChild(0).GetChild(10).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 10;
                currentExpTotal.text = (Manager.instance.getUnitExp()[10].total).ToString();
            }
            else if (Manager.instance.getSpecial().chestType == "barrel")
            {
                transform.GetChild(0).GetChild(0).GetChild(11).gameObject.SetActive(true);
                gameObject.GetComponentInChildren<ChestDisplayController>().chestPosition = 11;
                currentExpTotal.text = (Manager.instance.getUnitExp()[11].total).ToString();
            }
        }
    }

    /// <summary>
    /// Shows another unit's experience total. unitIndex must be within getUnitExp's array, in the
    /// same 0 to 11 order.
    /// </summary>
    public void OnChangeExpAmount(int unitIndex)
    {
        currentExpTotal.text = (Manager.instance.getUnitExp()[unitIndex].total).ToString();
    }

    /// <summary>
    /// Returns true once Start has run.
    /// </summary>
    public bool getIsAwake()
    {
        return isAwake;
    }
}

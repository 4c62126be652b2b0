/*
 * Drives a computer-controlled unit. It either issues OnTouchBegin/OnTouchMove commands to
 * UnitMoving or sets UnitMoving.localUnitFollowing. Start builds a table of random destinations
 * and can walk the unit onto the map. FixedUpdate waits for a random start, then runs one of four
 * strategies every physics step. The strategies use UnitController's localMoving, attacking and
 * isCarryingFlag flags to decide when to retarget, and search objects tagged "myUnit" and "Unit"
 * for flag carriers, leads or weak units. The flip field multiplies every z coordinate, so the
 * same numbers serve both sides of the map.
 */
using UnityEngine;

public class BotMovementController : MonoBehaviour {
    private UnitController unitController;
    private UnitMoving unitMoving;

    /// <summary>
    /// Bounds for the random destinations sampled in Start. Each sampled z is multiplied by flip
    /// afterwards.
    /// </summary>
    public float minX;
    public float maxX;
    public float minZ;
    public float maxZ;

    /// <summary>
    /// Marks this bot as the one other strategy-2 bots follow. It is cleared in GoForFlag and set
    /// when this bot carries the flag.
    /// </summary>
    public bool isLead;
    /// <summary>
    /// 0 is a random walk, 1 follows a random "myUnit" object, 2 follows a lead bot, and any other
    /// value follows the lowest-health "myUnit" object.
    /// </summary>
    public int strategy;
    /// <summary>
    /// Sign applied to every z target. With -1, the whole layout mirrors across z = 0.
    /// </summary>
    public int flip;

    /// <summary>
    /// Latches true after a random delay in FixedUpdate and is never cleared.
    /// </summary>
    private bool beginMoving;
    /// <summary>
    /// Lead stages: leadInFirstPosition is set after walking to the forward spot, and leadWaiting
    /// is set once GoForFlag has been scheduled.
    /// </summary>
    private bool leadInFirstPosition;
    private bool leadWaiting;
    /// <summary>
    /// Holds 20 random points plus one fixed point at z = 3.6 * flip. The random walk chooses among
    /// all 21.
    /// </summary>
    private Vector3[] destArray = new Vector3[21];

	// Use this for initialization
	void Start () {
        unitController = GetComponent<UnitController>();
        unitMoving = GetComponent<UnitMoving>();

        // Unity's Random is shared, so this reseed from the current millisecond (0 to 999) resets
        // it for every other caller too.
        UnityEngine.Random.InitState(System.DateTime.UtcNow.Millisecond);
        for (int i = 0; i < 20; i++)
        {
            destArray[i] = new Vector3(UnityEngine.Random.Range(minX, maxX), 0f, flip * UnityEngine.Random.Range(minZ, maxZ));
        }
        destArray[20] = new Vector3(0f, 0f, flip * 3.6f);

        // Units with walkOnToMap start by moving from their spawn point to z = -3.2 * flip,
        // keeping their current x.
        if (unitMoving.walkOnToMap == true)
        {
            unitMoving.OnTouchBegin(transform.position);
            unitMoving.OnTouchMove(new Vector3(transform.position.x, 0f, flip * -3.2f));
        }

    }
	
    void FixedUpdate()
    {
        // Range(0, 300) yields 0 to 299, so each physics step has one chance in 300 to start.
        if (beginMoving == false && UnityEngine.Random.Range(0, 300) == 0)
        {
            beginMoving = true;
        }

        if (beginMoving == true)
        {
            if (strategy == 0)
            {
                StrategyRandomWalk();
            }
            else if (strategy == 1)
            {
                StrategyFollowRandomUnit();
            }
            else if (strategy == 2)
            {
                StrategyFollowOwnUnit();
            }
            else
            {
                StrategyFollowLowestHealthUnit();
            }
        }
    }

    void StrategyRandomWalk()
    {
        // Picks a new random target only when idle. A flag carrier instead heads for z = -3.6 *
        // flip, and this command is reissued every step while it carries the flag.
        if (!unitController.localMoving && !unitController.attacking && !unitController.isCarryingFlag)
        {
            unitMoving.OnTouchMove(destArray[UnityEngine.Random.Range(0, destArray.Length)]);
        }
        else if (unitController.isCarryingFlag)
        {
            unitMoving.OnTouchBegin(transform.position);
            unitMoving.OnTouchMove(new Vector3(0f, 0f, flip * -3.6f));
        }
    }

    void StrategyFollowRandomUnit()
    {
        if (!unitController.localMoving && !unitController.attacking && !unitController.isCarryingFlag)
        {
            GameObject[] myUnitArray = GameObject.FindGameObjectsWithTag("myUnit");
            if (myUnitArray.Length == 0)
            {
                return;
            }
            // A flag carrier among the "myUnit" objects takes priority; only the first one found
            // is used. Otherwise a random "myUnit" object is followed.
            int indexOfFlagCarrier = -1;
            for (int i = 0; i < myUnitArray.Length; i++)
            {
                if (myUnitArray[i].GetComponent<UnitController>().isCarryingFlag)
                {
                    indexOfFlagCarrier = i;
                    break;
                }
            }
            if (indexOfFlagCarrier < 0)
            {
                unitMoving.localUnitFollowing = myUnitArray[UnityEngine.Random.Range(0, myUnitArray.Length)];
            }
            else
            {
                unitMoving.localUnitFollowing = myUnitArray[indexOfFlagCarrier];
            }
        }
        else if (unitController.isCarryingFlag)
        {
            unitMoving.OnTouchBegin(transform.position);
            unitMoving.OnTouchMove(new Vector3(0f, 0f, flip * -3.6f));
        }
    }

    void StrategyFollowLowestHealthUnit()
    {
        // Retargeting is delayed by 0–10 whole seconds; the int overload of Range excludes 11. One
        // retarget waits at a time.
        if (!unitController.localMoving && !unitController.attacking && !IsInvoking("DelayStrategyFollowLowestHealthUnit"))
        {
            // This reseed also resets the shared generator for any other code using Unity's
            // Random.
            UnityEngine.Random.InitState(System.DateTime.UtcNow.Millisecond);
            int delaySeconds = UnityEngine.Random.Range(0, 11);
            Invoke("DelayStrategyFollowLowestHealthUnit", delaySeconds);
        }
    }

    /// <summary>
    /// Follows the "myUnit" object with the lowest currentHealth, but any flag carrier wins. With
    /// several carriers, the last one found is used.
    /// </summary>
    void DelayStrategyFollowLowestHealthUnit()
    {
        //prioritise unit with flag
        GameObject[] myUnitArray = GameObject.FindGameObjectsWithTag("myUnit");
        if (myUnitArray.Length == 0)
        {
            return;
        }
        int indexOfFlagCarrier = -1;
        int indexOfLowestHealth = -1;
        // Starts at 100000, so the first unit below that becomes the candidate. The strict < means
        // ties keep the earlier unit.
        float lowestHealth = 100000f;
        for (int i = 0; i < myUnitArray.Length; i++)
        {
            if (myUnitArray[i].GetComponent<UnitHealth>().currentHealth < lowestHealth)
            {
                lowestHealth = myUnitArray[i].GetComponent<UnitHealth>().currentHealth;
                indexOfLowestHealth = i;
            }
            if (myUnitArray[i].GetComponent<UnitController>().isCarryingFlag)
            {
                indexOfFlagCarrier = i;
            }
        }
        if (indexOfFlagCarrier < 0)
        {
            unitMoving.localUnitFollowing = myUnitArray[indexOfLowestHealth];
        }
        else
        {
            unitMoving.localUnitFollowing = myUnitArray[indexOfFlagCarrier];
        }
    }

    /// <summary>
    /// Called every step once moving. Without a "myUnit" flag carrier, a lead bot walks forward,
    /// waits, then goes for the flag, while other bots trail the lead. With a carrier, that carrier
    /// is followed. A bot that carries the flag itself becomes lead and runs home.
    /// </summary>
    void StrategyFollowOwnUnit()
    {
        if (!unitController.isCarryingFlag && !unitController.localMoving && !unitController.attacking)
        {
            GameObject[] myUnitArray = GameObject.FindGameObjectsWithTag("myUnit");
            if (myUnitArray.Length == 0)
            {
                return;
            }
            GameObject[] unitArray = GameObject.FindGameObjectsWithTag("Unit");
            int indexOfFlagCarrier = -1;
            int indexOfChosenUnit = -1;
            for (int i = 0; i < myUnitArray.Length; i++)
            {
                if (myUnitArray[i].GetComponent<UnitController>().isCarryingFlag)
                {
                    indexOfFlagCarrier = i;
                    break;
                }
            }
            if(indexOfFlagCarrier < 0)
            {
                //leader code
                if(isLead == true)
                {
                    // First call walks the lead to z = -2 * flip. Calls after it is idle again
                    // schedule GoForFlag once.
                    if(leadInFirstPosition == false)
                    {
                        leadInFirstPosition = true;
                        unitMoving.OnTouchBegin(transform.position);
                        unitMoving.OnTouchMove(new Vector3(0f, 0f, flip*-2f));
                    }
                    else if(leadWaiting == false)
                    {
                        leadWaiting = true;
                        // The int overload of Range excludes 35, so the wait is 10 to 34 seconds.
                        int waitTime = UnityEngine.Random.Range(10, 35);
                        Invoke("GoForFlag", waitTime);
                    }
                }
                else
                {
                    // The lead is the first "Unit" object whose BotMovementController has isLead
                    // set. Objects without that component are skipped.
                    for (int i = 0; i < unitArray.Length; i++)
                    {
                        if (unitArray[i] != null && unitArray[i].GetComponent<BotMovementController>() != null)
                        {
                            if (unitArray[i].GetComponent<BotMovementController>().isLead == true)
                            {
                                indexOfChosenUnit = i;
                                break;
                            }
                        }
                    }
                    if(indexOfChosenUnit >= 0)
                    {
                        // Within 0.8 units of the lead, this bot moves to x = 1.5 and one unit
                        // further along z (in the flip direction) instead of following. It only
                        // sends OnTouchBegin when not already moving.
                        Collider[] hitColliders = Physics.OverlapSphere(transform.position, 0.8f);
                        for (int i = 0; i < hitColliders.Length; i++)
                        {
                            if (indexOfChosenUnit >= 0 && hitColliders[i].gameObject.Equals(unitArray[indexOfChosenUnit].gameObject))
                            {
                                if (!unitController.localMoving)
                                {
                                    unitMoving.OnTouchBegin(transform.position);
                                }
                                unitMoving.OnTouchMove(new Vector3(1.5f, transform.position.y, transform.position.z + flip));
                                return;
                            }
                        }
                    }

                    // With no lead bot, this bot goes for the flag itself. Setting both lead flags
                    // means that, if it later becomes lead, it skips the forward walk and the
                    // wait.
                    if (indexOfChosenUnit < 0)
                    {
                        leadInFirstPosition = true;
                        leadWaiting = true;
                        GoForFlag();
                        return;
                    }
                    else
                    {
                        unitMoving.localUnitFollowing = unitArray[indexOfChosenUnit];
                    }
                }
            }
            else
            {
                unitMoving.localUnitFollowing = myUnitArray[indexOfFlagCarrier];
            }
        }
        else if(unitController.isCarryingFlag)
        {
            // Carrying the flag makes this bot the lead the others search for, and sends it to z =
            // -3.65 * flip.
            isLead = true;
            unitMoving.OnTouchBegin(transform.position);
            unitMoving.OnTouchMove(new Vector3(0f, 0f, flip*-3.65f));
        }
    }

    /// <summary>
    /// Drops lead status and moves straight to the object tagged "myFlag". That object must exist,
    /// or the position read fails.
    /// </summary>
    void GoForFlag()
    {
        isLead = false;
        GameObject myFlag = GameObject.FindGameObjectWithTag("myFlag");
        unitMoving.OnTouchBegin(transform.position);
        unitMoving.OnTouchMove(myFlag.transform.position);
    }
}

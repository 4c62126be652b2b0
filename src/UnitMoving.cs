/*
 * Moves a unit along a path the player draws by touch, or toward another unit it follows, using a
 * NavMeshAgent. readMovement sends touch begin, move and end to OnTouchBegin, OnTouchMove and
 * OnTouchEnd. These reset the path, append waypoint x/z coordinates with a marker object per point
 * through AddLinePoint, and pick a follow target when the drag ends on a "Unit" collider.
 * runMovement walks the agent through the stored waypoints, advancing a move index as each is
 * reached, and then heads for the followed unit; runFollowing switches moving on or off by
 * distance to that target. In online matches the owning copy keeps local counts, coordinate lists
 * and follow target and mirrors them through Commands into SyncVars and sync lists, while other
 * copies read the synced values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Networking;
using System;

public class UnitMoving : NetworkBehaviour
{
    /// <summary>
    /// Set by SlowMovement and cleared by ReturnMovementSpeedToNormal; while true, runMovement
    /// skips the units-alive speed boost so the 0.7 slow factor is not overwritten.
    /// </summary>
    private bool isSlowed = false;
    private string unitType;
    public Animator anim;
    public UnitController unitController;
    public UnitAttack unitAttack;

    /// <summary>
    /// True from OnTouchBegin until the drag ends or the marker slots run out; OnTouchMove only
    /// stores points while it is true, and runMovement uses it to tell a finished path from one
    /// still being drawn.
    /// </summary>
    private bool drawing = false;

    [SyncVar] private int countDrag = 0;        // keeps track of all intermediate nodes to be saved
    /// <summary>
    /// Number of waypoints the owning copy has stored, which is also the next free slot in
    /// arrayPathMarker and the nodeIndex handed to each new marker.
    /// </summary>
    private int localCountDrag = 0;
    [SyncVar] private int countMove = 0;        // keeps track of currently destination
    /// <summary>
    /// Index of the waypoint the owning copy is heading for; once it reaches localPosStoreX.Count
    /// the drawn path is finished.
    /// </summary>
    private int localCountMove = 0;
    public SyncListFloat posStoreX = new SyncListFloat();   // list of intermediate node's x coordinate
    public SyncListFloat posStoreZ = new SyncListFloat();   // list of intermeidate node's z coordinate

    /// <summary>
    /// The X and Z lists are added to, trimmed and cleared together, so the same index in both
    /// gives one waypoint.
    /// </summary>
    public List<float> localPosStoreX = new List<float>();   // list of intermediate node's x coordinate
    public List<float> localPosStoreZ = new List<float>();   // list of intermeidate node's z coordinate

    public GameObject objectPathMarker;
    /// <summary>
    /// The 250 slots cap a path at 250 waypoints; OnTouchMove and OnTouchEnd compare localCountDrag
    /// with Length before adding one.
    /// </summary>
    public GameObject[] arrayPathMarker = new GameObject[250];

    /// <summary>
    /// A unit whose follow target is itself is following nothing; Start sets it to its own
    /// gameObject.
    /// </summary>
    [SyncVar] private GameObject unitFollowing;
    public GameObject localUnitFollowing;

    public Gradient redGradient;
    public float movementRotationThreshold;
    /// <summary>
    /// Set by runMovement when the idle unit stands outside the z band from -4.23 to 4.23 and is
    /// sent back in; while true, waypoint lines are not drawn and OnTouchEnd skips choosing a
    /// follow target.
    /// </summary>
    public bool walkOnToMap;

    private Vector3 touchPos;
    private Vector3 touchPoint;
    private Vector3 touchPointOrig;
    /// <summary>
    /// Holds the index of the touch that began on this unit; it is cleared before each add, so at
    /// most one touch is tracked.
    /// </summary>
    private List<int> unitTouchList = new List<int>();

    public NavMeshAgent agent;
    public float thresholdDistNextNode; // distance condition for placing nodes in unity scene 
    public float touchRadius;
    public float nodeHeight;
    /// <summary>
    /// The first waypoint of a drag must be at least this far from the unit, so a tap on the unit
    /// itself adds no point.
    /// </summary>
    public float initialPointThresholdDistance;
    public float buildingOverlapRadius;
    public float walkingBuildingOverlapRadius;
    [SyncVar] public float movementSpeed;
    public float originalMovementSpeed;
    /// <summary>
    /// Radius within which a waypoint counts as reached; set to 0.05 times agent.speed in Start and
    /// when a charge starts, and to 0.2 times agent.speed by stopCharging.
    /// </summary>
    public float intersectionErrorUnitToNode;
    /// <summary>
    /// Reach radius used instead while a building or another unit is within the last scan, so
    /// crowded units do not get stuck short of a waypoint.
    /// </summary>
    public float largerIntersectionErrorUnitToNode;

    public AudioSource movementAudioSource;
    public AudioSource extraAudioSource;
    public AudioClip sfxMovementPerson;
    public AudioClip sfxMovementCatapult;
    public AudioClip sfxHornFunny;
    public AudioClip sfxHornNormal;
    public AudioClip sfxMovementHorse;

    public float movementSpeedAudioConstant;
    public float animSpeedConstant;

    /// <summary>
    /// Counts consecutive moving frames without a sharp turn; at countChargingThreshold a cavalry
    /// unit starts charging.
    /// </summary>
    private int countCharge = 0;
    public float attackingMovementSpeedMultiplier;
    public float cavalryChargeSpeedMultiplier;
    private float timeOfDestChange;
    /// <summary>
    /// Lets a charge start only once, until a sharp turn or stopping sets it back to true.
    /// </summary>
    private bool onlyOnceCheck = true;
    public int countChargingThreshold;
    public float chargeRotationThreshold;
    public float attackRadiusBuffer;
    public Quaternion rotationPrev;
    /// <summary>
    /// Result of the most recent CheckUHitColliders scan, which runMovement reads every moving
    /// frame.
    /// </summary>
    public Collider[] uhitColliders;

    private int lastNodeIndex;
    /// <summary>
    /// Line of the last waypoint marker when a drag ends on a unit; runFollowing stretches its end
    /// to the followed unit instead of using the unit's own line.
    /// </summary>
    public LineRenderer lastNodeLineRend;

    // Network Commands
    [Command]
    public void CmdSetCountDrag(int _countDrag)
    {
        countDrag = _countDrag;
    }
    public int getCountDrag()
    {
        return countDrag;
    }
    [Command]
    public void CmdSetCountMove(int _countMove)
    {
        // Negative values are dropped, so the synced move index never goes below zero.
        if (_countMove < 0)
        {
            return;
        }
        countMove = _countMove;
    }
    public int getCountMove()
    {
        return countMove;
    }
    [Command]
    public void CmdClearListX()
    {
        posStoreX.Clear();
    }
    [Command]
    public void CmdInsertListX(float _toInsert)
    {
        posStoreX.Add(_toInsert);
    }
    [Command]
    public void CmdRemoveAtListX(int _index)
    {
        // Out-of-range indices are ignored so a late or duplicate removal does nothing instead of
        // throwing.
        if (_index < 0 || _index >= posStoreX.Count)
        {
            return;
        }
        posStoreX.RemoveAt(_index);
    }
    [Command]
    public void CmdClearListZ()
    {
        posStoreZ.Clear();
    }
    [Command]
    public void CmdInsertListZ(float _toInsert)
    {
        posStoreZ.Add(_toInsert);
    }
    [Command]
    public void CmdRemoveAtListZ(int _index)
    {
        if (_index < 0 || _index >= posStoreZ.Count)
        {
            return;
        }
        posStoreZ.RemoveAt(_index);
    }
    [Command]
    public void CmdSetUnitFollowing(GameObject _unitFollowing)
    {
        unitFollowing = _unitFollowing;
    }
    public GameObject getUnitFollowing()
    {
        return unitFollowing;
    }
    // What UNet's build step generates for the Commands and the SyncVar: on the one-process host
    // a call runs its method and the property gets and sets the field.
    public void CallCmdClearListX()
    {
        CmdClearListX();
    }
    public void CallCmdClearListZ()
    {
        CmdClearListZ();
    }
    public void CallCmdSetUnitFollowing(GameObject _unitFollowing)
    {
        CmdSetUnitFollowing(_unitFollowing);
    }
    public float NetworkmovementSpeed
    {
        get { return movementSpeed; }
        set { movementSpeed = value; }
    }
    [Command]
    public void CmdSetMovementSpeed(float _movementSpeed)
    {
        movementSpeed = _movementSpeed;
    }

    /// <summary>
    /// Returns true offline, or online when this client has authority over the unit, and false only
    /// for another player's copy online. Every true branch in this class uses local fields and
    /// sends Commands; every false branch reads synced values.
    /// </summary>
    public bool isNotOnlineMatchOrHasAuthority()
    {
        if (!(unitController.isOnlineMatch && !hasAuthority))
        {
            return true;
        }
        return false;
    }
    void Start()
    {
        agent.enabled = true;
        agent.autoBraking = false;
        unitType = unitController.unitType;
        anim = unitController.anim;
        // Set directly on every copy so getUnitFollowing returns this unit before any sync
        // arrives; the Command is only sent when the synced value differs.
        unitFollowing = gameObject;
        if (isNotOnlineMatchOrHasAuthority())
        {
			localUnitFollowing = gameObject;
            if (unitController.isOnlineMatch && getUnitFollowing() != gameObject)
            {
                CmdSetUnitFollowing(gameObject);
            }
        }

        unitAttack = GetComponent<UnitAttack>();

        // Picks the movement sound and animation offset by unit type; an unlisted type keeps the
        // values set in the inspector.
        if (unitType.CompareTo("archer") == 0)
        {
            movementAudioSource.clip = sfxMovementPerson;
            animSpeedConstant = 0.45f;
        }
        else if(unitType.CompareTo("catapult") == 0)
        {
            movementAudioSource.clip = sfxMovementCatapult;
            animSpeedConstant = 0.5f;
        }
        else if(unitType.CompareTo("swordsman") == 0)
        {
            movementAudioSource.clip = sfxMovementPerson;
            animSpeedConstant = 0.45f;
        }
		else if(unitType.CompareTo("shakespeare") == 0)
		{
			movementAudioSource.clip = sfxMovementPerson;
			animSpeedConstant = 0.6f;
		}
        else if(unitType.CompareTo("cavalry") == 0)
        {
            movementAudioSource.clip = sfxMovementHorse;
            animSpeedConstant = 0.55f;
        }
        else if(unitType.CompareTo("worker") == 0)
        {
            movementAudioSource.clip = sfxMovementPerson;
            animSpeedConstant = 0.5f;
        }
        else if(unitType.CompareTo("healer") == 0)
        {
            movementAudioSource.clip = sfxMovementPerson;
            animSpeedConstant = 0.45f;
        }
        else if(unitType.CompareTo("ram") == 0)
        {
            movementAudioSource.clip = sfxMovementCatapult; 
            animSpeedConstant = 0.4f;
        }
        else if(unitType.CompareTo("assassin") == 0)
        {
            movementAudioSource.clip = sfxMovementPerson; 
            animSpeedConstant = 0.5f;
        }
        else if(unitType.CompareTo("ballista") == 0)
        {
            movementAudioSource.clip = sfxMovementCatapult; 
            animSpeedConstant = 0.5f;
        }
        else if(unitType.CompareTo("mage") == 0)
        {
            movementAudioSource.clip = sfxMovementPerson;
            animSpeedConstant = 0.45f;
        }
        else if(unitType.CompareTo("barrel") == 0)
        {
            movementAudioSource.clip = sfxMovementCatapult; 
            animSpeedConstant = 0.2f;
        }

        // Example: movementSpeed 2 on an archer gives agent.speed 2, a reach radius of 0.1 and an
        // animation Blend of 2.45.
        agent.speed = movementSpeed;
        intersectionErrorUnitToNode = 0.05f * agent.speed;

        anim.SetFloat("Blend", movementSpeed + animSpeedConstant);

        rotationPrev = transform.rotation;

        // The catapult keeps its pitch as set; every other type's pitch follows its speed.
        if (unitType.CompareTo("catapult") != 0)
        {
            movementAudioSource.pitch = movementSpeed + movementSpeedAudioConstant;
        }

        // The speed at Start is the base for both the slow restore and the units-alive boost.
        originalMovementSpeed = movementSpeed;
    }

    /// <summary>
    /// Cuts movementSpeed by 30% and restores it after 2 seconds. agent.speed is not changed here;
    /// runMovement copies movementSpeed into agent.speed each moving frame. Example: speed 2
    /// becomes 1.4; a second slow before the restore gives 0.98, and the restore sets
    /// originalMovementSpeed either way.
    /// </summary>
    public void SlowMovement()
    {
        isSlowed = true;
        GetComponent<UnitHealth>().BonusText(TranslationText.Slowed(), 1);
        if (unitController.isOnlineMatch)
        {
            CmdSetMovementSpeed(movementSpeed * 0.7f);
        }
        else
        {
            movementSpeed = movementSpeed * 0.7f;
        }
        Invoke("ReturnMovementSpeedToNormal", 2f);
        anim.speed = 0.7f;
    }

    /// <summary>
    /// Restores originalMovementSpeed, which drops any units-alive boost until runMovement applies
    /// it again.
    /// </summary>
    public void ReturnMovementSpeedToNormal()
    {
        isSlowed = false;
        if (unitController.isOnlineMatch)
        {
            CmdSetMovementSpeed(originalMovementSpeed);
        }
        else
        {
            movementSpeed = originalMovementSpeed;
        }
        agent.speed = movementSpeed;
        anim.speed = 1f;
    }

    public void OnTouchBegin(Vector3 pointCurrent)
    {
        // The z band from -4.23 to 4.23 is treated as on the map; inside it the walk-back flag is
        // cleared.
        if ((transform.position.z > -4.23f) && (transform.position.z < 4.23f))
        {
            walkOnToMap = false;
        }
        if (isNotOnlineMatchOrHasAuthority())
        {
            localUnitFollowing = gameObject;
            if (unitController.isOnlineMatch && getUnitFollowing() != gameObject)
            {
                CmdSetUnitFollowing(gameObject);
            }
        }

        if (isNotOnlineMatchOrHasAuthority())
        {
            if (unitController.isOnlineMatch)
            {
                // Synced values are only changed when they differ, which avoids sending Commands
                // that change nothing.
                if (getCountDrag() != 0)
                {
                    CmdSetCountDrag(0);
                }
                if (getCountMove() != 0)
                {
                    CmdSetCountMove(0);
                }
                if (posStoreX.Count != 0)
                {
                    CmdClearListX();
                    CmdClearListZ();
                }
                if (unitController.getMoving())
                {
                    unitController.CmdSetMoving(false);
                }
            }
            localCountDrag = 0;
            localCountMove = 0;
            localPosStoreX.Clear();
            localPosStoreZ.Clear();
            drawing = true;
            unitController.localMoving = false; // this stops the unit while you are dragging to create the new path.
        }
        // Markers are destroyed on every copy regardless of authority; clearing lastNodeLineRend
        // makes runFollowing draw the unit's own line again.
        lastNodeLineRend = null;
        for (int i = 0; i < arrayPathMarker.Length; i++)
        {
            Destroy(arrayPathMarker[i]);
        }
    }

    public void OnTouchMove(Vector3 pointCurrent)
    {
        if ((transform.position.z > -4.23f) && (transform.position.z < 4.23f))
        {
            walkOnToMap = false;
        }
        // The 1000 default lets the spacing check below pass for the first point once it has
        // cleared the initial threshold.
        float distPointToLineLast = 1000f;
        if (localCountDrag == 0)
        {
            // Example: with initialPointThresholdDistance 1, a drag still 0.5 from the unit adds
            // nothing.
            if ((Vector3.Distance(pointCurrent, transform.position)) < initialPointThresholdDistance)
            {
                return;
            }
        }
        else if (localCountDrag > 0)
        {
            // Distance in the xz plane from the last stored waypoint to the finger.
            distPointToLineLast = Vector3.Distance(new Vector3(localPosStoreX[localCountDrag - 1], 0f, localPosStoreZ[localCountDrag - 1]), new Vector3(pointCurrent.x, 0f, pointCurrent.z));
        }
        
        if (drawing && (localCountDrag < arrayPathMarker.Length))
        {
            // Each new waypoint lies more than thresholdDistNextNode from the previous one, so the
            // stored path is a spaced sample of the drag.
            if (distPointToLineLast > thresholdDistNextNode)
            {
                AddLinePoint(pointCurrent);
                if (isNotOnlineMatchOrHasAuthority())
                {
                    // Moving is switched on as soon as a point is stored, so the unit starts
                    // walking while the drag continues.
                    if (unitController.isOnlineMatch && !unitController.getMoving())
                    {
                        unitController.CmdSetMoving(true);
                    }
                    unitController.localMoving = true;
                }
            }
        }
        else
        {
            // With every marker slot used, drawing ends and later drag movement is ignored.
            if (isNotOnlineMatchOrHasAuthority())
            {
                drawing = false;
            }
        }
    }

    public void OnTouchEnd(Vector3 pointCurrent)
    {
        if ((transform.position.z > -4.23f) && (transform.position.z < 4.23f))
        {
            walkOnToMap = false;
        }
        int g;
        // The end point is added even when closer than thresholdDistNextNode to the last waypoint,
        // and whether or not drawing is still true; AddLinePoint still rejects it near a building.
        if (localCountDrag < arrayPathMarker.Length)
        {
            AddLinePoint(pointCurrent);
        }
        if (!walkOnToMap)
        {
            // The first "Unit"-tagged collider within touchRadius of the release point becomes the
            // follow target, and the last marker's line is kept so runFollowing can stretch it to
            // that unit.
            Collider[] hitColliders = Physics.OverlapSphere(pointCurrent, touchRadius);
            for (g = 0; g < hitColliders.Length; g++)
            {
                if (hitColliders[g].CompareTag("Unit"))
                {
                    if (localCountDrag > 0)
                    {
                        lastNodeLineRend = arrayPathMarker[localCountDrag-1].GetComponent<LineRenderer>();
                    }
                    if (isNotOnlineMatchOrHasAuthority())
                    {
					    localUnitFollowing = hitColliders[g].gameObject;
                        if (unitController.isOnlineMatch)
                        {
                            CmdSetUnitFollowing(hitColliders[g].gameObject);
                        }
                    }
                    break;
                }
            }
        }
        if (isNotOnlineMatchOrHasAuthority())
        {
            drawing = false;
        }
    }

    private void AddLinePoint(Vector3 pointStore)
    {
        // A point within buildingOverlapRadius of any "Building" collider is dropped entirely:
        // nothing is stored, no marker is made and the count stays the same.
        Collider[] hitColliders = Physics.OverlapSphere(pointStore, buildingOverlapRadius);
        for (int g = 0; g < hitColliders.Length; g++)
        {
            if (hitColliders[g].CompareTag("Building"))
            {
                return;
            }
        }
        if (isNotOnlineMatchOrHasAuthority())
        {
            if (unitController.isOnlineMatch)
            {
                CmdInsertListX(pointStore.x);
                CmdInsertListZ(pointStore.z);
            }
            localPosStoreX.Add(pointStore.x);
            localPosStoreZ.Add(pointStore.z);
        }
        // The prefab's fields are set before Instantiate so the new marker carries its own index
        // and a link back to this component.
        objectPathMarker.GetComponent<NodeFollowHelper>().nodeIndex = localCountDrag;
        objectPathMarker.GetComponent<NodeFollowHelper>().unitMoving = this;
        arrayPathMarker[localCountDrag] = Instantiate(objectPathMarker, new Vector3(pointStore.x, nodeHeight, pointStore.z), transform.rotation);
        if (!unitController.isBot)
        {
            if ((transform.position.z <= 4.23f) && (transform.position.z >= -4.23f))
            {
                walkOnToMap = false;
            }
            if (walkOnToMap == false)
            {
                // Each segment runs from the previous waypoint, or from the unit for the first
                // one, to the new point. localCountDrag has not been incremented yet, so index
                // localCountDrag - 1 is the previous point.
                LineRenderer lineRend = arrayPathMarker[localCountDrag].GetComponent<LineRenderer>();
                lineRend.SetPosition(1, new Vector3(pointStore.x, nodeHeight, pointStore.z));
                if (localCountDrag == 0)
                {
                    lineRend.SetPosition(0, transform.position);
                }
                else
                {
                    lineRend.SetPosition(0, new Vector3(localPosStoreX[localCountDrag - 1], nodeHeight, localPosStoreZ[localCountDrag - 1]));
                }
            }
        }
        
        if (isNotOnlineMatchOrHasAuthority())
        {
            // Incremented last, because the code above uses localCountDrag as the new marker's
            // slot.
            localCountDrag++;
            if (unitController.isOnlineMatch)
            {
                CmdSetCountDrag(localCountDrag);
            }
        }
    }

    public void cutPathMarkerList(int cutIndex)
    {
        // Removes waypoints from the end until index cutIndex is the last, recomputing i from the
        // list each pass. Example: 5 points with cutIndex 2 removes indices 4 then 3, leaving 0 to
        // 2.
        for (int i = localPosStoreX.Count - 1; i > cutIndex; i = localPosStoreX.Count - 1)
        {
            Destroy(arrayPathMarker[localPosStoreX.Count - 1]);
            if (isNotOnlineMatchOrHasAuthority())
            {
                if (unitController.isOnlineMatch)
                {
                    CmdRemoveAtListX(localPosStoreX.Count - 1);
                    CmdRemoveAtListZ(localPosStoreZ.Count - 1);
                }
                localPosStoreX.RemoveAt(localPosStoreX.Count - 1);
                localPosStoreZ.RemoveAt(localPosStoreZ.Count - 1);
            }
        }
        // The remaining last segment is turned red; if no points remain, all markers are removed
        // and runFollowing falls back to the unit's own line.
        if (localPosStoreZ.Count > 0)
        {
            lastNodeIndex = localPosStoreZ.Count - 1;
            lastNodeLineRend = arrayPathMarker[lastNodeIndex].GetComponent<LineRenderer>();

            lastNodeLineRend.colorGradient = redGradient;
        }
        else
        {
            clearPathMarkers();
            lastNodeLineRend = null;
        }
    }

    /// <summary>
    /// Restores agent.speed from movementSpeed and widens the reach radius to 0.2 times it;
    /// example: speed 2 gives 0.4 instead of the 0.1 set in Start.
    /// </summary>
    public void stopCharging()
    {
        countCharge = 0;
        agent.speed = movementSpeed;
        intersectionErrorUnitToNode = 0.2f * agent.speed;
    }

    public void clearPathMarkers()
    {
        for (int i = 0; i < arrayPathMarker.Length; i++)
        {
            Destroy(arrayPathMarker[i]);
        }
    }
    public void sounds()
    {
        // Footsteps play while the unit moves, read from the local flag on the owning copy and the
        // synced flag on other copies.
        if ((isNotOnlineMatchOrHasAuthority() && unitController.localMoving) || (!isNotOnlineMatchOrHasAuthority() && unitController.getMoving()))
        {
            if (!movementAudioSource.isPlaying)
            {
                movementAudioSource.Play();
            }
        }
        else
        {
            movementAudioSource.Stop();
        }
    }

    public void readMovement()
    {
        // Keeps the current target's segment running from the unit's present position to that
        // marker.
        if ((arrayPathMarker[localCountMove] != null) && (walkOnToMap==false))
        {
            LineRenderer lineRend = arrayPathMarker[localCountMove].GetComponent<LineRenderer>();
            lineRend.SetPosition(0, transform.position);
            lineRend.SetPosition(1, new Vector3(arrayPathMarker[localCountMove].transform.position.x, nodeHeight, arrayPathMarker[localCountMove].transform.position.z)); // so the line is level with unit position and not dragged line point
        }
        // to control the unit by dragging with the mouse or touching the phone screen to drag with your finger to move around on the screen
        if (Input.touchCount > 0)
        {
            int touchIndex;
            for (touchIndex = 0; touchIndex < Input.touchCount; touchIndex++)
            {
                touchPos = Input.GetTouch(touchIndex).position; // works
                touchPointOrig = unitController.cam.ScreenToWorldPoint(touchPos); // works
                touchPoint = new Vector3(touchPointOrig.x, 0f, touchPointOrig.z);

                if (Input.GetTouch(touchIndex).phase == TouchPhase.Began)
                {
					// A touch begins on this unit when it lands inside a square of half-width
					// touchRadius around it. Example: radius 1 and unit x 3 accept a touch x
					// strictly between 2 and 4, and the same holds for z.
					bool isSameX = (((touchPoint.x < (transform.position.x + touchRadius)) && (touchPoint.x > (transform.position.x - touchRadius))) );
					bool isSameZ = (((touchPoint.z < (transform.position.z + touchRadius)) && (touchPoint.z > (transform.position.z - touchRadius))) );
                    if (isSameX && isSameZ)
                    {
                        unitTouchList.Clear();
                        unitTouchList.Add(touchIndex);
                        OnTouchBegin(touchPoint);
                    }
                }
                else if (Input.GetTouch(touchIndex).phase == TouchPhase.Moved && unitTouchList.Contains(touchIndex))
                {
                    OnTouchMove(touchPoint);
                }
                else if (Input.GetTouch(touchIndex).phase == TouchPhase.Ended && unitTouchList.Contains(touchIndex))
                {
                    OnTouchEnd(touchPoint);
                    unitTouchList.Remove(touchIndex);
                }
            }
        }
	}

    public void runFollowing()
    {
        // Following itself means there is no target, so the unit's own line is hidden.
        if (isNotOnlineMatchOrHasAuthority() && (localUnitFollowing == gameObject))
        {
            GetComponent<LineRenderer>().enabled = false;
            return;
        }
        // A destroyed target reads as null and is replaced by the unit itself.
        if (isNotOnlineMatchOrHasAuthority() && (localUnitFollowing == null))
        {
            localUnitFollowing = gameObject;
            if (unitController.isOnlineMatch)
            {
                CmdSetUnitFollowing(gameObject);
            }
        }

        float dist;
        if (isNotOnlineMatchOrHasAuthority())
        {
            dist = Vector3.Distance(transform.position, localUnitFollowing.transform.position);
        }
        else
        {
            dist = Vector3.Distance(transform.position, getUnitFollowing().transform.position);
        }

        LineRenderer line = GetComponent<LineRenderer>();
        // if close, stop and do not render lines
        if (dist < (unitAttack.attackRadius * attackRadiusBuffer) && isNotOnlineMatchOrHasAuthority())
        {
            if (unitController.isOnlineMatch && unitController.getMoving())
            {
                unitController.CmdSetMoving(false);
            }
            unitController.localMoving = false;
        }
        // if far, man, keep moving and render lines
        else if (dist > unitAttack.attackRadius && isNotOnlineMatchOrHasAuthority())
        {
            if (unitController.isOnlineMatch && !unitController.getMoving())
            {
                unitController.CmdSetMoving(true);
            }
            unitController.localMoving = true;
        }

        // render lines unless your a bot
		if (isNotOnlineMatchOrHasAuthority() && !unitController.isBot)
		{
            // If the drag ended on the target, the last waypoint's segment tracks it; otherwise
            // the unit's own line runs from the unit to the target.
            if (lastNodeLineRend != null)
            {
                if (localUnitFollowing.GetComponent<UnitController>().isDead)
                {
                    lastNodeLineRend.enabled = false;
                }
                else
                {
                    lastNodeLineRend.SetPosition(1, new Vector3(localUnitFollowing.transform.position.x, nodeHeight, localUnitFollowing.transform.position.z));
                }
            }
            else
            {
                line.enabled = true;
                line.SetPosition(1, localUnitFollowing.transform.position);
                line.SetPosition(0, transform.position);
            }
		}

        // if unit that this unit is following becomes dead, stop following it.
        if (isNotOnlineMatchOrHasAuthority() && localUnitFollowing.GetComponent<UnitController>().isDead)
        {
            localUnitFollowing = gameObject;
            unitController.localMoving = false;
            if (unitController.isOnlineMatch)
            {
                CmdSetUnitFollowing(gameObject);
                unitController.CmdSetMoving(false);
            }
            line.enabled = false;
        }
    }

    public void CheckUHitColliders()
    {
        // basically check all objects this unit moves goes near. The radius needs to be bigger than what the mesh collider is on the object that has navmesh obstacles
        uhitColliders = Physics.OverlapSphere(transform.position, walkingBuildingOverlapRadius);
        // Each call schedules the next, so a single call starts a repeating scan, and a second
        // call would start another.
        Invoke("CheckUHitColliders", 0.4f);   // need to not waste too much time, so we do not call this every iteration of the game loop
    }

    public void runMovement()
    {
        if ((isNotOnlineMatchOrHasAuthority() && unitController.localMoving) || (!isNotOnlineMatchOrHasAuthority() && unitController.getMoving()))
        {
            if(!isSlowed)
            {
                if(!unitController.isOnlineMatch)
                {
                    // Offline, speed grows as units die, based on the total alive on both sides: 4
                    // gives 1.5 times, 3 gives 1.75 times, 2 or fewer gives 2 times, and 5 or more
                    // leaves speed as it is. Example: original speed 2 with 3 alive gives 3.5.
                    int unitsAlive = GameState.instance.getLocalPlayerUnitsAlive() + GameState.instance.getRemotePlayerUnitsAlive();
                    if (unitsAlive == 4)
                    {
                        movementSpeed = originalMovementSpeed * 1.5f;
                    }
                    else if (unitsAlive == 3)
                    {
                        movementSpeed = originalMovementSpeed * 1.75f;
                    }
                    else if (unitsAlive <= 2)
                    {
                        movementSpeed = originalMovementSpeed * 2.0f;
                    }
                }
                else if(hasAuthority)
                {
                    int unitsAlive = GameState.instance.getLocalPlayerUnitsAlive() + GameState.instance.getRemotePlayerUnitsAlive();
                    if (unitsAlive == 4)
                    {
                        CmdSetMovementSpeed(originalMovementSpeed * 1.5f);
                    }
                    else if (unitsAlive == 3)
                    {
                        CmdSetMovementSpeed(originalMovementSpeed * 1.75f);
                    }
                    else if (unitsAlive <= 2)
                    {
                        CmdSetMovementSpeed(originalMovementSpeed * 2.0f);
                    }
                }
            }
            

        	// if all nodes are reached and no unit is being followed, stop
            if ((isNotOnlineMatchOrHasAuthority() && localCountMove>=localPosStoreX.Count) || (!isNotOnlineMatchOrHasAuthority() && getCountMove()>=posStoreX.Count))
            {
				// The path is used up and nothing is being followed. A finished drag stops the
				// unit. While the drag is still in progress on the owning copy, OnTouchBegin at
				// the unit's own position clears the path and stops it, and leaves drawing on.
				if ((isNotOnlineMatchOrHasAuthority() && (localUnitFollowing == gameObject)) || (!isNotOnlineMatchOrHasAuthority() && (getUnitFollowing() == gameObject)))
				{
					if (!drawing && isNotOnlineMatchOrHasAuthority())
                    {
                        if (unitController.isOnlineMatch)
                        {
                            unitController.CmdSetMoving(false);
                        }
                        unitController.localMoving = false;
					}
					else if (!unitController.isOnlineMatch || isNotOnlineMatchOrHasAuthority())
					{
						OnTouchBegin(transform.position);
					}
					return;
				}
            }

            // if a turn is a sharp angle, then stop before turning to reduce collisions. This also will nicely arc corners though.
            agent.updateRotation = false;
            if (unitController.attacking)
            {
                agent.speed = movementSpeed * attackingMovementSpeedMultiplier; 
            }
            else if (unitController.charging)
            {
                agent.speed = movementSpeed * cavalryChargeSpeedMultiplier;
            }
            else
            {
                agent.speed = movementSpeed;
            }
            float intersectionError = intersectionErrorUnitToNode;

            // Any building or unit other than this one in the last scan switches to the larger
            // reach radius for this frame.
            for (int i = 0; i < uhitColliders.Length; i++)
            {
                if (uhitColliders[i] == null) continue;
                if (uhitColliders[i].CompareTag("Building") || uhitColliders[i].CompareTag("myUnit") || uhitColliders[i].CompareTag("Unit"))
                {
                    if (uhitColliders[i].transform != transform)
                    {
                        intersectionError = largerIntersectionErrorUnitToNode;
                    }
                }
            }

            if ((isNotOnlineMatchOrHasAuthority() && localCountMove<localPosStoreX.Count) || (!isNotOnlineMatchOrHasAuthority() && getCountMove()<posStoreX.Count))
            {
                // The waypoint is placed at the unit's own height, so only xz distance decides
                // whether it has been reached.
                if ((isNotOnlineMatchOrHasAuthority() && (intersectionError >= Vector3.Distance(transform.position, new Vector3(localPosStoreX[localCountMove], transform.position.y, localPosStoreZ[localCountMove])))) || 
                    (!isNotOnlineMatchOrHasAuthority() && (intersectionError >= Vector3.Distance(transform.position, new Vector3(posStoreX[getCountMove()], transform.position.y, posStoreZ[getCountMove()])))))
                {
                    if (isNotOnlineMatchOrHasAuthority())
                    {
                        Destroy(arrayPathMarker[localCountMove]);
                    }
                    else
                    {
                        Destroy(arrayPathMarker[getCountMove()]);
                    }
                    // Only the owning copy advances the index; other copies follow the synced
                    // countMove.
                    if (isNotOnlineMatchOrHasAuthority())
                    {
                        localCountMove++;
                        if (unitController.isOnlineMatch)
                        {
                            CmdSetCountMove(localCountMove);
                        }
                    }
                    timeOfDestChange = Time.time;
                }
            }

            // After the last waypoint the destination becomes the followed unit's position, which
            // is the unit itself when nothing is followed.
            if ((isNotOnlineMatchOrHasAuthority() && localCountMove<localPosStoreX.Count) || (!isNotOnlineMatchOrHasAuthority() && getCountMove()<posStoreX.Count))
            {
                if (isNotOnlineMatchOrHasAuthority())
                {
                    agent.destination = new Vector3(localPosStoreX[localCountMove], transform.position.y, localPosStoreZ[localCountMove]);
                }
                else
                {
                    agent.destination = new Vector3(posStoreX[getCountMove()], transform.position.y, posStoreZ[getCountMove()]);
                }
            }
            else
            {
				if (isNotOnlineMatchOrHasAuthority())
				{
					if (localUnitFollowing != null)
					{
						agent.destination = localUnitFollowing.transform.position;
					}
				}
				else
				{
					agent.destination = getUnitFollowing().transform.position;
				}
            }
            // Rotate towards next destination
            if ((unitType.CompareTo("catapult") != 0) && (unitType.CompareTo("ballista") != 0))
            {
                transform.rotation = rotationPrev;
            }
            Vector3 dir = agent.steeringTarget - transform.position;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), unitController.rotSpeed * 0.1f);
            rotationPrev = transform.rotation;

            Vector3 forwardAngle = agent.steeringTarget - transform.position;
            Quaternion lookRotation = Quaternion.LookRotation(forwardAngle);
            if (unitType.CompareTo("cavalry") == 0)
            {
                // Checking both greater than the threshold and less than 360 minus it handles
                // wrap-around. Example: with threshold 30, a difference of 350 degrees is really
                // 10 and does not count as sharp.
                if ((Mathf.Abs(lookRotation.eulerAngles.y - transform.rotation.eulerAngles.y) > chargeRotationThreshold) && (Mathf.Abs(lookRotation.eulerAngles.y - transform.rotation.eulerAngles.y) < (360f - chargeRotationThreshold)))
                {
                    unitController.charging = false;
                    stopCharging();     // this resets the charge count and slows the unit
                    onlyOnceCheck = true;
                }
            }

            // Stop moving on sharp turns
            if ((Mathf.Abs(lookRotation.eulerAngles.y - transform.rotation.eulerAngles.y) > movementRotationThreshold) && (Mathf.Abs(lookRotation.eulerAngles.y - transform.rotation.eulerAngles.y) < (360f - movementRotationThreshold)))
            {
                // The agent halts on a sharp turn until the slerp above brings the facing within
                // the threshold.
                agent.isStopped = true;
            }
            else
            {
                agent.isStopped = false;
                if(unitController.attacking)
                {
                    // While attacking the counter restarts each frame, so an attacking unit never
                    // builds up a charge.
                    countCharge = 0;
                }
                countCharge += 1;
                if (((onlyOnceCheck) && (countCharge >= countChargingThreshold) && (unitType.CompareTo("cavalry") == 0)) )
                {
                    unitController.charging = true;
                    agent.speed = movementSpeed * cavalryChargeSpeedMultiplier;
                    intersectionErrorUnitToNode = 0.05f * agent.speed;
                    if (!extraAudioSource.isPlaying)
                    {
                        UnityEngine.Random.InitState(DateTime.UtcNow.Millisecond);
                        // With integer arguments Range returns 0 to 99, so the funny horn plays
                        // only on 0, one time in a hundred.
                        float randomFloat = UnityEngine.Random.Range(0, 100);
                        if (randomFloat < 1f)
                        {
                            extraAudioSource.clip = sfxHornFunny;
                        }
                        else
                        {
                            extraAudioSource.clip = sfxHornNormal;
                        }
                        extraAudioSource.Play();
                    }
                    onlyOnceCheck = false;
                    countCharge = 0;
                }
            }

        }
        else
        {
            if (walkOnToMap)
            {
                // When not moving, the walk-back flag is kept only while z is exactly -6 or 6.
                if ((transform.position.z != -6f) && (transform.position.z != 6f))
                {
                    walkOnToMap = false;
                }
            }
            onlyOnceCheck = true;
            unitController.charging = false;
            stopCharging();
            //check if this unit does not have a following unit. Nor a tap pathing from the player. If it does not, then set it's movement back to origin. 
            if (isNotOnlineMatchOrHasAuthority() && (localUnitFollowing == gameObject))
            {
				localCountMove = 0;
                if (unitController.isOnlineMatch && getCountMove() != 0)
                {
                    CmdSetCountMove(0);
                }
            }

			if (isNotOnlineMatchOrHasAuthority())
			{
				if (unitController.isOnlineMatch && (posStoreX.Count != 0))
				{
                    CmdClearListX();
                    CmdClearListZ();
				}
                localPosStoreX.Clear();
                localPosStoreZ.Clear();
			}
            if (agent.isActiveAndEnabled)
            {
                agent.isStopped = true;
            }
            movementAudioSource.Stop();
            if (!walkOnToMap)
            {
                // Outside the z band, the unit starts a new path holding a single waypoint at z
                // -3.9 or 3.9 on its own side. Example: at z -5 the point lies 1.1 away, so it is
                // stored only if initialPointThresholdDistance is below that.
                if ((transform.position.z < -4.23f) || (transform.position.z > 4.23f))
                {
                    print("Unit falling off map! Walking back on!");
                    walkOnToMap = true;
                    OnTouchBegin(transform.position);
                    if (transform.position.z < 0f)
                    {
                        OnTouchMove(new Vector3(transform.position.x, transform.position.y, -3.9f));
                    }
                    else
                    {
                        OnTouchMove(new Vector3(transform.position.x, transform.position.y, 3.9f));
                    }
                }
            }
        }
    }
}

using UnityEngine;
using UnityEngine.Networking;

public partial class UnitFlag : NetworkBehaviour {

	//need to store reference to both the unitController and unitMoving
	public UnitController unitController;
	public UnitMoving unitMoving;

	// the flag this unit picked up (set in checkFlagWithinRange, read by UnitDeath to drop it)
	public GameObject flagCarried;

	//this is used to check if the flag is within a certain distance of the Unit, for possible pickup!
	private float flagPickupRadius;

	// Use this for initialization
	void Start () {

		// Half the capsule radius, so a flag is only picked up when it is close to the unit's
		// centre.
		flagPickupRadius = (gameObject.GetComponent<CapsuleCollider> ()).radius / 2;
		unitMoving = GetComponent<UnitMoving> ();
		unitController = GetComponent<UnitController> ();
	}

	public void checkFlagWithinRange()
	{
		//make circle of detector
		Collider[] hitCollider = Physics.OverlapSphere (transform.position, flagPickupRadius);
		//check if any are flags, enemy or otherwise
		for (int i = 0; i < hitCollider.Length; i++) {
			// A unit only picks up the other side's flag: "myUnit" takes "Flag", and "Unit" takes
			// "myFlag".
			if ((hitCollider [i].CompareTag ("Flag") && gameObject.CompareTag ("myUnit")) ||
				(hitCollider [i].CompareTag ("myFlag") && gameObject.CompareTag ("Unit"))) {
				
				// Without this guard, every call would multiply the speeds again and compound the
				// slowdown.
				if (!unitController.isCarryingFlag) { //slow unit down
					//don't want a mage running around with the flag...!
					//so reduce their movement
					if (unitController.unitType == "mage") {
						// For example, a speed of 10 becomes 4 for a mage, or 6.5 for any other
						// unit.
						unitMoving.NetworkmovementSpeed = unitMoving.movementSpeed * 0.4f;
						// The stored original speed is scaled too, so it also carries the penalty.
						unitMoving.originalMovementSpeed *= 0.4f;
						unitMoving.anim.speed = 0.4f;
					} else {
						unitMoving.NetworkmovementSpeed = unitMoving.movementSpeed * 0.65f;
						unitMoving.originalMovementSpeed *= 0.65f;
						unitMoving.anim.speed = 0.65f;
					}
					
					unitMoving.agent.speed = unitMoving.movementSpeed;
					// For example, at an agent speed of 6.5 this gives 0.325.
					unitMoving.intersectionErrorUnitToNode = 0.05f * unitMoving.agent.speed;
					unitController.NetworkrotSpeed = unitController.rotSpeed * 0.5f;
					unitController.attacking = false;
					unitController.beginAttackTurn = false;
					//update flag info	
					unitController.isCarryingFlag = true;
					flagCarried = hitCollider [i].gameObject;
					flagCarried.GetComponent<FlagController>().carriedBy = unitController.spine;
					flagCarried.GetComponent<FlagController>().NetworkisCarried = true;
				}
				// Stops after the first matching flag, even when the unit is already carrying one.
				return;
			}
		}	
	}
}

using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Networking;

/// <summary>
/// Runs the death sequence: stops the unit, hides its UI, plays a death animation and sound, drops
/// any carried flag, then sinks it at 4 s and destroys it at 10 s.
/// </summary>
public class UnitDeath : NetworkBehaviour
{
	private string unitType;
	private Animator anim;
	public UnitController unitController;

	public float sinkForce;

	public AudioSource deathAudioSource;
	public AudioClip sfxDeathFemale;
	public AudioClip sfxDeathMale;
	public AudioClip sfxDeathHorse;
	public AudioClip sfxDeathCatapult;
	public AudioClip sfxDeathBarrelTick;
	public AudioClip sfxDeathBarrelExplode;

	void Start ()
	{
		unitType = unitController.unitType;
		anim = unitController.anim;

		//get correct audio source based on unit type
		if (unitType.CompareTo ("archer") == 0) {
			deathAudioSource.clip = sfxDeathFemale;
		} else if (unitType.CompareTo ("catapult") == 0) {
			deathAudioSource.clip = sfxDeathCatapult;
		} else if (unitType.CompareTo ("swordsman") == 0) {
			deathAudioSource.clip = sfxDeathMale;
		} else if (unitType.CompareTo ("shakespeare") == 0) {
			deathAudioSource.clip = sfxDeathMale;
		} else if (unitType.CompareTo ("cavalry") == 0) { 
			deathAudioSource.clip = sfxDeathHorse;
		} else if (unitType.CompareTo ("worker") == 0) {
			deathAudioSource.clip = sfxDeathFemale;
		} else if (unitType.CompareTo ("healer") == 0) {
			deathAudioSource.clip = sfxDeathFemale;
		} else if (unitType.CompareTo ("ram") == 0) {
			deathAudioSource.clip = sfxDeathCatapult;
		} else if (unitType.CompareTo ("assassin") == 0) {
			deathAudioSource.clip = sfxDeathMale;
		} else if (unitType.CompareTo ("ballista") == 0) {
			deathAudioSource.clip = sfxDeathCatapult;
		} else if (unitType.CompareTo ("mage") == 0) {
			deathAudioSource.clip = sfxDeathFemale;
		} else if (unitType.CompareTo ("barrel") == 0) {
			deathAudioSource.clip = sfxDeathBarrelTick;
		}
	}

	[Command]
	void CmdBarrelExplosion()
	{
		print ("Barrel exploding!");
		// Stops the looping tick that death() turned on, so the explosion plays once.
		deathAudioSource.loop = false;
		deathAudioSource.clip = sfxDeathBarrelExplode;
		deathAudioSource.Play ();
		transform.GetComponentInChildren<Animator>().GetComponent<MeshRenderer>().enabled = false;
		transform.GetComponentInChildren<Animator>().transform.GetChild(0).gameObject.SetActive(true);

		//Only apply explosion to barrel
		if (unitType.CompareTo ("barrel") == 0) {

			//Damage all nearby enemies 
			Collider[] hitCollider = Physics.OverlapSphere (transform.position, GetComponent<UnitAttack> ().attackRadius);
			for (int i = 0; i < hitCollider.Length; i++) {
				// Both tags are checked, so units of either side inside attackRadius take damage.
				if (hitCollider [i].CompareTag ("Unit") || hitCollider [i].CompareTag ("myUnit")) {
					UnitHealth hit = hitCollider [i].GetComponent<UnitHealth> ();

					if (hit != null) {
						hit.takeDamage (GetComponent<UnitAttack> ().attackDamage);
					}
				}
			}
		}
	}

	public void death()
	{
		if (unitType == "barrel") {
			// Only the server, or an offline game, schedules the explosion, so damage is applied
			// once.
			if (!unitController.isOnlineMatch || isServer) {
				// Fires at 3 s, before Sink at 4 s and DestroyUnit at 10 s.
				Invoke ("CmdBarrelExplosion", 3f);
			}
		}

		UnitMoving unitMoving = GetComponent<UnitMoving> ();
		unitController.isDead = true;
		unitController.attacking = false;
		unitController.beginAttackTurn = false;

		//clear flags
		if (!unitController.isOnlineMatch || hasAuthority) {
			unitMoving.clearPathMarkers ();
		}

		//hide heath bar so it doesn't show when dead!
		Canvas unitCanvas = GetComponentInChildren<Canvas> ();
		unitCanvas.enabled = false;
		//swith animations!
		if (!anim.GetCurrentAnimatorStateInfo (0).IsTag ("Dead")) {

			anim.ResetTrigger ("runAttack");
			anim.ResetTrigger ("Move");
			anim.ResetTrigger ("Idle");
			anim.ResetTrigger ("Attack");
			anim.SetTrigger ("stopAttack");

			//death animation!
			if (Random.Range (0f, 1f) > 0.5f) {
				anim.SetTrigger ("DeadA"); //play animation
			} 
			else {
				anim.SetTrigger ("DeadB"); //play animation
			}

			//ballistae also have the added issue of the cross bow that needs to reset
			if (unitType == "ballista") {
				unitController.animCross.SetTrigger("Idle");
				unitController.animCross.ResetTrigger ("Attack");
			}
		}

		//no more nav agent
		GetComponent<NavMeshAgent>().enabled = false;
		//turn off all colliders
		unitController.infantryCollider.enabled = false;
		unitController.cavalryCollider.enabled = false;
		unitController.catapultCollider.enabled = false;


		//drop flag (incase unit dies whilst holding one)
		if (unitController.isCarryingFlag) {
			GetComponent<UnitFlag> ().flagCarried.GetComponent<FlagController> ().NetworkisCarried = false;
		}

		if (!unitController.isBot) {
			if (unitMoving.isNotOnlineMatchOrHasAuthority ()) {
				unitMoving.localUnitFollowing = this.gameObject;
				if (unitController.isOnlineMatch && unitMoving.getUnitFollowing () != this.gameObject) {
					unitMoving.CallCmdSetUnitFollowing (this.gameObject);
				}
			}

			//disable lineRenderer so that it doesn't follow the unit as it falls!
			GetComponent<LineRenderer> ().enabled = false;

			if (unitController.isOnlineMatch) {				
				//ensure that the line renderer is no longer active
				if (unitMoving.posStoreX.Count != 0) {
					unitMoving.CallCmdClearListX ();
					unitMoving.CallCmdClearListZ ();
				}
				if (unitController.getMoving ()) {
					unitController.CallCmdSetMoving (false);
				}
			}

			unitMoving.localPosStoreX.Clear ();
			unitMoving.localPosStoreZ.Clear ();
			unitController.localMoving = false;

			//clear the unit's path markers
			for (int i = 0; i < unitMoving.arrayPathMarker.Length; i++) {
				Destroy (unitMoving.arrayPathMarker [i]);
			}
		}

		//play death sound
		deathAudioSource.Play ();
		//if barrell is one shot, then looping the tick sound is fine
		if (unitType == "barrel") {			
			// Keeps ticking until the explosion swaps the clip and clears looping.
			deathAudioSource.loop = true;
		}

		// Non-kinematic, so Sink's impulse can move the body.
		GetComponent<Rigidbody>().isKinematic = false;

		//disable all scripts related to the unit moving!
		unitMoving.enabled = false;
		unitController.enabled = false;

		//after some time, sink and destroy
		Invoke ("Sink", 4f);
		Invoke ("DestroyUnit", 10f);
	}

	void Sink()
	{			
		GetComponent<Rigidbody> ().drag = 0f;
		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		// sinkForce is negated, so a positive value pushes the body down.
		GetComponent<Rigidbody>().AddForce(0.0f, -sinkForce, 0.0f, ForceMode.Impulse);
	}

	void DestroyUnit()
	{
		Destroy (this.gameObject);		
	}
}

/*
 * Drives one battlefield unit. Start shows the child model, animator, spine bone and collider that
 * match the synced unitType, and registers the unit with GameState as ours or the enemy's. Update,
 * FixedUpdate and LateUpdate then pass each frame to the UnitMoving, UnitAttack and UnitFlag
 * components fetched in Start. A unit counts as ours when it has authority, or when the match is
 * neither online nor bot-controlled; only then are its materials, health bar and tag turned blue,
 * its input read and its stats sent to the server. The server sets moving, and the animator reads
 * it for units we don't control.
 */
using UnityEngine;
using UnityEngine.Networking;
using System;

public partial class UnitController : NetworkBehaviour
{
	public UnitMoving unitMovement;
	public UnitDeath unitDeath;
	public UnitFlag unitFlag;
	public UnitHealth unitHealth;
	public UnitAttack unitAttack;

	public CapsuleCollider cavalryCollider;
	public CapsuleCollider catapultCollider;
	public CapsuleCollider infantryCollider;

	public Animator anim;
	public Animator animCross;
	
	public Material blueMaterial;
	public Material redMaterial;
	public Material assassinBlueMaterial;
	public Material barrelBlueMaterial;
	public Material myHorse;
	
	public Camera cam;
	public Transform spine;

	/// <summary>
	/// Once true, Update stops movement, sounds and animation, FixedUpdate stops runMovement, and
	/// the range-check loop ends.
	/// </summary>
	public bool isDead;
	public bool isBot;
	public bool firstAttack = true;
	public bool isCarryingFlag;
	public bool isOnlineMatch;
	public int healAmount;

	public Quaternion spineRotationPrev;

	public bool attacking;

	public bool beginAttackTurn;

	public Vector3 directionOfEnemy;

	public Collider attackTarget;

	/// <summary>
	/// Written on the server by CmdSetMoving or CmdSyncEverything and read through getMoving.
	/// animations uses it only for units that isNotOnlineMatchOrHasAuthority rejects; for the
	/// others it uses localMoving.
	/// </summary>
	[SyncVar] bool moving;
	public bool localMoving;
	public bool charging;
	[SyncVar] public float rotSpeed;
	/// <summary>
	/// Compared by exact, case-sensitive string in Start, Update, LateUpdate and animations, so a
	/// misspelt type matches none of the branches.
	/// </summary>
	[SyncVar] public string unitType;

	public bool getMoving(){ return moving; }

	// the twelve unit models (children of the unit); Start shows the one of unitType
	public GameObject swordsman;
	public GameObject archer;
	public GameObject cavalry;
	public GameObject shakespeare;
	public GameObject worker;
	public GameObject catapult;
	public GameObject healer;
	public GameObject ram;
	public GameObject assassin;
	public GameObject ballista;
	public GameObject mage;
	public GameObject barrel;
	public GameObject healthBar;

	// What UNet's build step generates for the Command and the SyncVar: on the one-process host
	// the call runs the method and the property gets and sets the field.
	public void CallCmdSetMoving(bool _moving)
	{
		CmdSetMoving(_moving);
	}

	public float NetworkrotSpeed
	{
		get { return rotSpeed; }
		set { rotSpeed = value; }
	}

	[Command]
	public void CmdSetMoving(bool _moving)
	{
		moving = _moving;
	}

	public Transform archerSpine;
	public Transform catapultSpine;
	public Transform swordsmanSpine;
	public Transform shakespeareSpine;
	public Transform cavalrySpine;
	public Transform workerSpine;
	public Transform healerSpine;
	public Transform ramSpine;
	public Transform assassinSpine;
	public Transform ballistaSpine;
	public Transform mageSpine;
	public Transform barrelSpine;

	public int unitLevel;

	bool InitialiseChecking = true;

	public NetworkLobbyManager networkLobbyManager;
	public GameState gameState;
	
	private void Start()
	{
		isDead = false;
		// Only a ballista sets a second animator below. animations touches animCross only when
		// unitType is "ballista".
		animCross = null;

		networkLobbyManager = (NetworkLobbyManager)NetworkManager.singleton;

		gameState = GameState.instance;
		// Counted as it comes, the way Update tells our units from the enemy's.
		if(this.hasAuthority || (!isBot && !isOnlineMatch)){
			gameState.addLocalPlayerUnit();
		}
		else{
			gameState.addRemotePlayerUnit();
		}

		unitHealth = GetComponent<UnitHealth>();
		unitDeath = GetComponent<UnitDeath>();
		unitAttack = GetComponent<UnitAttack>();
		unitFlag = GetComponent<UnitFlag>();
		unitMovement = GetComponent<UnitMoving>();

		// Called with the health the unit already has, before any damage is taken.
		unitHealth.onChangeHealth(unitHealth.currentHealth);

		// Each branch must set spine, because spineRotationPrev is read from it right after the
		// chain and LateUpdate rotates it every frame.
		if(unitType.CompareTo("archer") == 0){
			archer.SetActive(true);
			spine = archerSpine;
			anim = archer.GetComponent<Animator>();
			infantryCollider.enabled = true;
		}
		else if(unitType.CompareTo("catapult") == 0){
			catapult.SetActive(true);
			spine = catapultSpine;
			anim = catapult.GetComponent<Animator>();
			// Catapult and cavalry are the only types rescaled here; the others keep the prefab's
			// scale.
			transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
			catapultCollider.enabled = true;
		}
		else if(unitType.CompareTo("swordsman") == 0){
			swordsman.SetActive(true);
			spine = swordsmanSpine;
			anim = swordsman.GetComponent<Animator>();
			infantryCollider.enabled = true;
		}
		else if(unitType.CompareTo("shakespeare") == 0){
			shakespeare.SetActive(true);
			spine = shakespeareSpine;
			infantryCollider.enabled = true;
			anim = shakespeare.GetComponent<Animator>();
		}
		else if(unitType.CompareTo("cavalry") == 0){
			cavalry.SetActive(true);
			spine = cavalrySpine;
			anim = cavalry.GetComponent<Animator>();
			cavalryCollider.enabled = true;
			transform.localScale = new Vector3(0.43f, 0.43f, 0.43f);
		}
		else if(unitType.CompareTo("worker") == 0){
			worker.SetActive(true);
			spine = workerSpine;
			anim = worker.GetComponent<Animator>();
			infantryCollider.enabled = true;
			// Starts the worker's three-second self-heal loop; no other type starts it.
			HealThyself();
		}
		else if(unitType.CompareTo("healer") == 0){
			healer.SetActive(true);
			spine = healerSpine;
			anim = healer.GetComponent<Animator>();
			infantryCollider.enabled = true;
		}
		else if(unitType.CompareTo("ram") == 0){
			ram.SetActive(true);
			spine = ramSpine;
			anim = ram.GetComponent<Animator>();
			catapultCollider.enabled = true;
		}
		else if(unitType.CompareTo("assassin") == 0){
			assassin.SetActive(true);
			spine = assassinSpine;
			anim = assassin.GetComponent<Animator>();
			infantryCollider.enabled = true;
		}
		else if(unitType.CompareTo("ballista") == 0){
			ballista.SetActive(true);
			spine = ballistaSpine;
			// The ballista holds two animators. The first found in the hierarchy drives the body
			// (anim) and the second drives the crossbow part (animCross).
			anim = ballista.GetComponentsInChildren<Animator>()[0];
			animCross = ballista.GetComponentsInChildren<Animator>()[1];
			catapultCollider.enabled = true;
		}
		else if(unitType.CompareTo("mage") == 0){
			mage.SetActive(true);
			spine = mageSpine;
			anim = mage.GetComponent<Animator>();
			infantryCollider.enabled = true;
		}
		else if(unitType.CompareTo("barrel") == 0){
			barrel.SetActive(true);
			spine = barrelSpine;
			anim = barrel.GetComponentInChildren<Animator>();
			infantryCollider.enabled = true;
		}
		spineRotationPrev = spine.rotation;
	}

	/// <summary>
	/// Heals healAmount, then schedules itself again in 3 seconds, so a worker gains healAmount
	/// every 3 seconds for as long as the object lives. If unitType is not "worker" it returns
	/// without rescheduling, which ends the loop.
	/// </summary>
	private void HealThyself(){
		if (unitType.CompareTo("worker") != 0) {
			return;
		}

		unitHealth.healDamage(healAmount);
		Invoke("HealThyself", 3f);
	}
	
	/// <summary>
	/// Depth-first search by exact name. Each child is tested before its own subtree is searched,
	/// and that whole subtree is searched before the next sibling. The first match wins, and null
	/// comes back when nothing matches.
	/// </summary>
	public Transform FindDeepChild(Transform _parent, string _name)
	{
		for (int i = 0; i < _parent.childCount; i++)
		{
			if (_parent.GetChild(i).name == _name)
			{
				return _parent.GetChild(i);
			}
			if (_parent.GetChild(i).childCount > 0)
			{
				Transform found = FindDeepChild(_parent.GetChild(i), _name);
				if (found != null)
				{
					return found;
				}
			}
		}
		return null;
	}

	private void Update()
	{
		if(this.hasAuthority || (!isBot && !isOnlineMatch))
		{
			if(gameObject.tag != "myUnit" && gameObject.tag != "Untagged")
			{
				// Uses the first active Animator under the unit, which is the model Start switched
				// on.
				SkinnedMeshRenderer[] meshes = transform.GetComponentInChildren<Animator>().GetComponentsInChildren<SkinnedMeshRenderer>();

				for (int i = 0; i < meshes.Length; i++) 
				{
					if (unitType == "assassin")
					{
						meshes [i].material = assassinBlueMaterial;
					}
					else
					{
						meshes [i].material = blueMaterial;
					}	
				}

				if(unitType == "barrel")
				{
					transform.GetComponentInChildren<Animator>().GetComponentInChildren<MeshRenderer>().material = barrelBlueMaterial;
				}

				// Siege types have no hand bones. For the rest, FindDeepChild must find both hand
				// bones or the lines below fail.
				if (unitType != "catapult" && unitType != "ram" && unitType != "ballista" && unitType != "barrel")
				{
					Transform LeftHand = FindDeepChild (transform.GetComponentInChildren<Animator> ().transform, "Bip001 L Hand");
					MeshRenderer[] weaponsL = LeftHand.GetComponentsInChildren<MeshRenderer>();
					Transform RightHand = FindDeepChild (transform.GetComponentInChildren<Animator> ().transform, "Bip001 R Hand");
					MeshRenderer[] weaponsR = RightHand.GetComponentsInChildren<MeshRenderer>();

					for (int i = 0; i < weaponsL.Length; i++) 
					{
						weaponsL [i].material = blueMaterial;		
					}
					for (int i = 0; i < weaponsR.Length; i++) 
					{
						weaponsR [i].material = blueMaterial;		
					}
				}

                if (unitType == "cavalry")
                {
                    Transform Horse = FindDeepChild (transform.GetComponentInChildren<Animator> ().transform, "WK_Horse_A");
					SkinnedMeshRenderer renderHorse = Horse.GetComponent<SkinnedMeshRenderer> ();

					renderHorse.material = myHorse;	
				}

				if (unitType == "archer")
				{
					Transform Quiver = FindDeepChild (transform.GetComponentInChildren<Animator> ().transform, "WK_Units_quiver");
					MeshRenderer renderQuiver = Quiver.GetComponent<MeshRenderer> ();

					renderQuiver.material = blueMaterial;	
				}

				gameObject.tag = "myUnit";
				healthBar.GetComponent<UnityEngine.UI.Image>().color = new Color(0.22f, 0.41f, 0.74f, 1f);
				unitHealth.damageText.GetComponent<UnityEngine.UI.Text>().color = new Color(0.22f, 0.41f, 0.74f, 1f);
				
				// The camera is adopted only when exactly two cameras exist and one of them is
				// enabled and tagged "MovementCamera". The stats below are sent whether or not
				// that succeeds.
				if(cam == null){
					Camera[] cameras = Camera.allCameras;
					if(cameras.Length == 2){
						for (int i = 0; i < 2; i++)
						{
							if(cameras[i].tag.CompareTo("MovementCamera") == 0 && cameras[i].enabled){
								cam = cameras[i];
								break;
							}
						}
					}

					CmdSyncEverything(moving, unitMovement.movementSpeed, unitAttack.attackWait, unitAttack.attackRadius, unitAttack.attackDamage, rotSpeed);
				}
				
				// Feeds a scripted touch path that walks the unit onto the map. It begins at the
				// current position and passes x/1.6 and then x/1.3 before ending at x, while z
				// goes to ±3.9, ±3.6 and ±3.2 on the unit's own side. For example, x=2 and z=5
				// gives (1.25, y, 3.9), (≈1.54, y, 3.6), (2, y, 3.2).
				if(unitMovement.walkOnToMap)
				{
					unitMovement.OnTouchBegin(transform.position);
					if(transform.position.z > 0)
					{
						unitMovement.OnTouchMove(new Vector3(transform.position.x / 1.6f, transform.position.y, 3.9f));
						unitMovement.OnTouchMove(new Vector3(transform.position.x / 1.3f, transform.position.y, 3.6f));
						unitMovement.OnTouchEnd(new Vector3(transform.position.x, transform.position.y, 3.2f));
					}
					else
					{
						unitMovement.OnTouchMove(new Vector3(transform.position.x / 1.6f, transform.position.y, - 3.9f));
						unitMovement.OnTouchMove(new Vector3(transform.position.x / 1.3f, transform.position.y, - 3.6f));
						unitMovement.OnTouchEnd(new Vector3(transform.position.x, transform.position.y, - 3.2f));
					}
				}
			}
		}

		// The recolouring above still runs for a dead unit; everything below does not.
		if(isDead)
		{
			return;
		}

		if(hasAuthority || (!isBot && !isOnlineMatch))
		{
			unitMovement.readMovement();
		}

		unitMovement.sounds();
		unitMovement.runFollowing();
		animations();
	}

	[Command]
	private void CmdSyncEverything(bool _moving, float _movementSpeed, float _attackWait, float _attackRadius, float _attackDamage, float _rotSpeed)
	{
		moving = _moving;
		// The server spawned the unit with its stats: a client's may be worse, never better.
		unitMovement.movementSpeed = Mathf.Min(_movementSpeed, unitMovement.movementSpeed);
		unitAttack.attackWait = Mathf.Max(_attackWait, unitAttack.attackWait);
		unitAttack.attackRadius = Mathf.Min(_attackRadius, unitAttack.attackRadius);
		unitAttack.attackDamage = Mathf.Min(_attackDamage, unitAttack.attackDamage);
		rotSpeed = Mathf.Min(_rotSpeed, rotSpeed);
	}

	// these functions are called in fixed time so that it the same in all computers and throughout the game
	private void FixedUpdate()
	{
		if(isDead)
		{
			return;
		}

		// Physics-rate movement is stepped for every live unit, whoever controls it.
		unitMovement.runMovement();
	}

	/// <summary>
	/// Schedules itself every 0.4 seconds after the first call from LateUpdate. When the unit is
	/// dead it returns before rescheduling, so the loop stops for good.
	/// </summary>
	private void CheckThingsWithinRange()
	{
		if(isDead)
		{
			return;
		}

		unitAttack.checkEnemyWithinRange();
		unitFlag.checkFlagWithinRange();
		Invoke("CheckThingsWithinRange", 0.4f);
	}

	private void LateUpdate()
	{
		// Deferred to the first LateUpdate so the loop begins after Start has fetched unitAttack,
		// unitFlag and unitMovement.
		if(InitialiseChecking){
			CheckThingsWithinRange();
			unitMovement.CheckUHitColliders();
			InitialiseChecking = false;
		}

		if(beginAttackTurn && attackTarget != null && unitType != "ram" && unitType != "barrel")
		{
			// Points from the target toward this unit; the yaw offsets below turn each model's
			// spine from that vector.
			directionOfEnemy = transform.position - attackTarget.transform.position;
			// The animator rewrites the spine every frame, so the last frame's turned rotation is
			// restored before blending on from it.
			spine.rotation = spineRotationPrev;

			Quaternion spineLookRotation = Quaternion.LookRotation(directionOfEnemy);

			if(unitType.CompareTo("catapult") == 0 || unitType.CompareTo("ram") == 0 || unitType.CompareTo("ballista") == 0)
			{
				spineLookRotation.eulerAngles = new Vector3(0, spineLookRotation.eulerAngles.y + 180, 0);
			}
			else if(unitType.CompareTo("archer") == 0)
			{
				spineLookRotation.eulerAngles = new Vector3(0, spineLookRotation.eulerAngles.y + 150, -90);
			}
			else
			{
				spineLookRotation.eulerAngles = new Vector3(0, spineLookRotation.eulerAngles.y + 90, -90);
			}

			// The blend factor is rotSpeed×0.1 per frame. For example, rotSpeed 5 moves the spine
			// halfway toward the target rotation each frame.
			spine.rotation = Quaternion.Slerp(spine.rotation, spineLookRotation, rotSpeed*0.1f);
			spineRotationPrev = spine.rotation;
		}
		else if(!isDead)
		{
			if(unitType.CompareTo("catapult") != 0 || unitType.CompareTo("ram") == 0 || unitType.CompareTo("ballista") == 0 || unitType.CompareTo("barrel") == 0)
			{
				Quaternion temp = spine.rotation;
				spine.rotation = spineRotationPrev;
				// Blends from the last frame's rotation toward the pose the animator just set, by
				// rotSpeed×0.5 per frame, so the spine eases back after turning instead of
				// snapping.
				spine.rotation = Quaternion.Slerp(spine.rotation, temp, rotSpeed*0.5f);
			}
			spineRotationPrev = spine.rotation;
		}
	}

	private void animations()
	{
		// Triggers are only changed while base layer 0 is not mid-transition.
		if (!anim.IsInTransition(0))
		{
			// Our units use localMoving and others use the synced moving. Move fires only when
			// that flag is set, the current state isn't tagged Move, and the unit isn't charging.
			if ((unitMovement.isNotOnlineMatchOrHasAuthority () && localMoving && !anim.GetCurrentAnimatorStateInfo (0).IsTag ("Move")) || (!unitMovement.isNotOnlineMatchOrHasAuthority () && getMoving () && !anim.GetCurrentAnimatorStateInfo (0).IsTag ("Move"))) {
				if (!charging) {
					anim.SetTrigger ("Move");
					anim.ResetTrigger ("Idle");
					
					if (unitType.CompareTo ("cavalry") == 0) {
						anim.ResetTrigger ("Charge");
					}
				}
			} else if ((unitMovement.isNotOnlineMatchOrHasAuthority () && !localMoving && !attacking && !anim.GetCurrentAnimatorStateInfo (0).IsTag ("Idle")) || (!unitMovement.isNotOnlineMatchOrHasAuthority () && !getMoving () && !attacking && !anim.GetCurrentAnimatorStateInfo (0).IsTag ("Idle"))) {
				anim.SetTrigger ("Idle");
				anim.ResetTrigger ("Attack");
				anim.ResetTrigger ("Move");

				if (unitType == "ballista") {
					animCross.ResetTrigger ("Attack");
					animCross.SetTrigger ("Idle");
				}
			}
		
			// Charge takes over by clearing Move, Idle and Attack, so none of them can fire after
			// the charge starts.
			if (charging) {
				if (!anim.GetCurrentAnimatorStateInfo (0).IsTag ("Charge")) {
					anim.SetTrigger ("Charge");
					anim.ResetTrigger ("Move");
					anim.ResetTrigger ("Idle");
					anim.ResetTrigger ("Attack");
				}
			}
		
			if (!attacking) {
				anim.SetTrigger ("stopAttack");
				anim.ResetTrigger ("runAttack");
				anim.ResetTrigger ("Attack");
				
				if (unitType == "ballista") {
					animCross.ResetTrigger ("Attack");
					animCross.SetTrigger ("Idle");
				}
			}

			// Clears a Move trigger left pending by a stopped unit, so it cannot start a walk
			// later.
			if ((unitMovement.isNotOnlineMatchOrHasAuthority () && !localMoving) || (!unitMovement.isNotOnlineMatchOrHasAuthority() && !getMoving ())) {
				anim.ResetTrigger ("Move");
			}
		}
	}
}

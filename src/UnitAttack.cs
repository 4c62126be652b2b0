/*
 * Runs one unit's combat. Start picks an attack sound and a hit delay from the unit type.
 * checkEnemyWithinRange chooses a target in range and, once the unit faces it and the cooldown has
 * passed, plays the sound and animation and schedules Cmdattack after damageWaitTime. Cmdattack
 * scales the damage up as fewer player units remain, adds type and flanking bonuses, and applies
 * it to the target or to an area. This class writes attacking, beginAttackTurn, firstAttack and
 * attackTarget on the shared UnitController and reads its movement and spine rotation from it.
 */
using UnityEngine;
using UnityEngine.Networking;

public class UnitAttack: NetworkBehaviour
{
    /// <summary>
    /// Copied from UnitController in Start; every type-specific branch in this class compares
    /// against it.
    /// </summary>
    string unitType;
    Animator anim;
    public UnitController unitController;
    public UnitMoving unitMoving;
    /// <summary>
    /// Delay in seconds passed to PlayDelayed; Start overwrites it for most unit types.
    /// </summary>
    public float attackAudioWaitTime;
    /// <summary>
    /// Radius around the target that catapult and mage area hits use in Cmdattack.
    /// </summary>
    public float splashRadius;
    /// <summary>
    /// These three are SyncVars, so values set on the server replace the clients' copies;
    /// attackWait is added to Time.time to set the next allowed attack.
    /// </summary>
    [SyncVar]public float attackWait;                // Time between attacks
    [SyncVar]public float attackRadius;              // Attack radius
    [SyncVar]public float attackDamage;              // Attack damage

    /// <summary>
    /// Start sets this to Time.time, so the first attack can fire on any check after that frame.
    /// </summary>
    float nextAttackTime;           // Earliest time of the next attack
    /// <summary>
    /// Largest yaw gap in degrees between the spine and the target direction that still counts as
    /// facing the target; Cmdattack uses 1.5 times this value to detect flanking.
    /// </summary>
    public float attackRotationThreshold;
    /// <summary>
    /// Seconds between starting the attack animation and running Cmdattack, so the damage lands
    /// partway through the swing.
    /// </summary>
    public float damageWaitTime;
    /// <summary>
    /// Seconds, passed to Invoke before beginAttackTurn is set.
    /// </summary>
    public int DelayTurningIntoAttackTurn;

    /// <summary>
    /// Each bonus multiplier adds attackDamage × (multiplier − 1) on top of the scaled damage, so a
    /// value of 1 means no bonus.
    /// </summary>
    public float shakespeareCavalryMultiplier;

    public float archerLowArmourMultiplier;
    public float scoutCatapultMultiplier;
    public float cavalryChargingMultiplier;
    public float flankingMultiplier;

    public AudioSource attackAudioSource;
    public AudioClip sfxAttackArrow;
    public AudioClip sfxAttackCatapult;
    public AudioClip sfxAttackSword;
    public AudioClip sfxAttackSword2;
    public AudioClip sfxAttackHeal;
    public AudioClip sfxAttackSpellCast;
    public float attackSpeedAudioConstant;

    /// <summary>
    /// Reads the unit type from a UnitController on the same object, then sets the clip and both
    /// delays by type; a type not listed keeps its inspector values.
    /// </summary>
    void Start()
    {
        unitController = GetComponent<UnitController>();
        unitMoving = GetComponent<UnitMoving>();

        unitType = unitController.unitType;
        anim = unitController.anim;

        if (unitType.CompareTo("archer") == 0)
        {
            attackAudioSource.clip = sfxAttackArrow;
            attackAudioWaitTime = 0;
            damageWaitTime = 0.65f;
        }

        else if (unitType.CompareTo("catapult") == 0)
        {
            attackAudioSource.clip = sfxAttackCatapult;
            attackAudioWaitTime = 0;
            damageWaitTime = 0.45f;
        }

        else if (unitType.CompareTo("swordsman") == 0)
        {
            attackAudioSource.clip = sfxAttackSword;
            attackAudioWaitTime = 0.35f;
            damageWaitTime = 0.35f;
        }

        else if (unitType.CompareTo("shakespeare") == 0)
        {
            attackAudioSource.clip = sfxAttackSword2;
            attackAudioWaitTime = 0.25f;
            damageWaitTime = 0.25f;
        }

        else if (unitType.CompareTo("cavalry") == 0)
        {
            attackAudioSource.clip = sfxAttackSword;
            attackAudioWaitTime = 0.25f;
            damageWaitTime = 0.25f;
        }

        else if (unitType.CompareTo("worker") == 0)
        {
            attackAudioSource.clip = sfxAttackSword2;
            attackAudioWaitTime = 0.25f;
            damageWaitTime = 0.25f;
        }

        else if (unitType.CompareTo("healer") == 0)
        {
            attackAudioSource.clip = sfxAttackHeal;
            attackAudioWaitTime = 0.2f;
            damageWaitTime = 0.15f;
        }

        else if (unitType.CompareTo("ram") == 0)
        {
            attackAudioSource.clip = sfxAttackSword2;
            attackAudioWaitTime = 0.2f;
            damageWaitTime = 0.15f;
        }

        else if (unitType.CompareTo("assassin") == 0)
        {
            // Assassin and barrel get a newly created AudioClip and keep their inspector
            // attackAudioWaitTime.
            attackAudioSource.clip = new AudioClip();
            damageWaitTime = 0.15f;
        }

        else if (unitType.CompareTo("ballista") == 0)
        {
            attackAudioSource.clip = sfxAttackArrow;
            attackAudioWaitTime = 0;
            damageWaitTime = 0.5f;
        }

        else if (unitType.CompareTo("mage") == 0)
        {
            attackAudioSource.clip = sfxAttackSpellCast;
            attackAudioWaitTime = 0.5f;
            damageWaitTime = 0.5f;
        }

        else if (unitType.CompareTo("barrel") == 0)
        {
            attackAudioSource.clip = new AudioClip();
            damageWaitTime = 0f;
        }

        nextAttackTime = Time.time;
    }

    /// <summary>
    /// Chooses a target within attackRadius and starts one attack when the unit faces it and the
    /// cooldown is over. With no valid target it clears the attack flags and sets firstAttack back
    /// to true, so the next engagement can flank again.
    /// </summary>
    public void checkEnemyWithinRange()
    {
        if (unitType != null)
        {
            // Catapults and ballistas cannot attack while moving; the authority check picks the
            // locally driven localMoving flag or the synced getMoving().
            if ((unitType.CompareTo("catapult") == 0 || unitType.CompareTo("ballista") == 0) && (((unitMoving.isNotOnlineMatchOrHasAuthority() && unitController.localMoving) || (!unitMoving.isNotOnlineMatchOrHasAuthority() && unitController.getMoving()))))
            {
                unitController.attacking = false;
                unitController.beginAttackTurn = false;
                unitController.firstAttack = true;
                return;
            }
        }


        Collider[] attackHit;
        // If the unit's own collider is hit, attackers drop it because it shares gameObject.tag; a
        // healer keeps it when the unit is injured.
        attackHit = Physics.OverlapSphere(transform.position, attackRadius);
        // Sized to the raw hit count, but only the first attackHitsTempLength entries are filled.
        Collider[] attackHitsTemp = new Collider[attackHit.Length];

        float minHp = 100000;
        int minHpIndex = 100000;
        int attackHitsTempLength = 0;
        for (int i = 0; i < attackHit.Length; i++)
        {
            if (attackHit[i].CompareTag("Unit") || attackHit[i].CompareTag("myUnit"))
            {
                // Non-healers keep colliders whose tag differs from their own; healers keep units
                // with the same tag that are below maxHealth.
                if ((!attackHit[i].CompareTag(gameObject.tag) && unitType != "healer") || (unitType == "healer" && attackHit[i].CompareTag(gameObject.tag) && attackHit[i].GetComponent<UnitHealth>().currentHealth < attackHit[i].GetComponent<UnitHealth>().maxHealth))
                {
                    attackHitsTemp[attackHitsTempLength] = attackHit[i];
                    attackHitsTempLength++;
                }
            }
        }

        if (attackHitsTempLength == 0)
        {
            unitController.attacking = false;
            unitController.beginAttackTurn = false;
            unitController.firstAttack = true;
            return;
        }

        // Prefers the unit being followed and stops there; otherwise keeps the lowest
        // currentHealth, with the first one winning ties. Example: healths 80, 50, 50 give index
        // 1.
        for (int i = 0; i < attackHitsTempLength; i++)
        {
            if (unitMoving.isNotOnlineMatchOrHasAuthority())
            {
                if (unitMoving.localUnitFollowing != null && attackHitsTemp[i].gameObject == unitMoving.localUnitFollowing)
                {
                    minHpIndex = i;
                    break;
                }
            }
            else
            {
                if (unitMoving.getUnitFollowing() != null && attackHitsTemp[i].gameObject == unitMoving.getUnitFollowing())
                {
                    minHpIndex = i;
                    break;
                }
            }
            if (minHp > attackHitsTemp[i].gameObject.GetComponent<UnitHealth>().currentHealth)
            {
                minHp = attackHitsTemp[i].gameObject.GetComponent<UnitHealth>().currentHealth;
                minHpIndex = i;
            }
        }

        unitController.attackTarget = attackHitsTemp[minHpIndex];
        // Points from the target to this unit, so the yaw offsets below apply to that reversed
        // direction.
        unitController.directionOfEnemy = (transform.position - unitController.attackTarget.transform.position);
        Quaternion tempRotation = Quaternion.LookRotation(unitController.directionOfEnemy);
        // Per-model yaw offsets matching the ones Cmdattack applies to targets, so the expected
        // yaw can be compared with spineRotationPrev.
        if (unitType.CompareTo("catapult") == 0 || unitType.CompareTo("ram") == 0 || unitType.CompareTo("ballista") == 0)
        {
            tempRotation.eulerAngles = new Vector3(0, tempRotation.eulerAngles.y + 180, 0);
        }
        else if (unitType.CompareTo("archer") == 0)
        {
            tempRotation.eulerAngles = new Vector3(0, tempRotation.eulerAngles.y + 150, -90);
        }
        else
        {
            tempRotation.eulerAngles = new Vector3(0, tempRotation.eulerAngles.y + 90, -90);
        }

        // Queued on every check that finds a target, so beginAttackTurn turns true
        // DelayTurningIntoAttackTurn seconds later even if no attack fires.
        Invoke("BeginAttackTurnWithDelay", DelayTurningIntoAttackTurn);
        // DeltaAngle wraps across 0/360. Example: a target yaw of 350 and a spine yaw of 10 differ
        // by 20 degrees, which passes a threshold of 30.
        if (Mathf.Abs(Mathf.DeltaAngle(tempRotation.eulerAngles.y, unitController.spineRotationPrev.eulerAngles.y)) < attackRotationThreshold)
        {
            unitController.attacking = true;
            if (Time.time > nextAttackTime)
            {
                attackAudioSource.PlayDelayed(attackAudioWaitTime);
                attackAnimation();
                nextAttackTime = Time.time + attackWait;
                // Runs only offline or on the server; clients play the sound and animation, but
                // the damage comes from the server.
                if(!unitController.isOnlineMatch || isServer)
                    Invoke("Cmdattack", damageWaitTime);
            }
        }
    }

    void BeginAttackTurnWithDelay()
    {
        unitController.beginAttackTurn = true;
    }

    /// <summary>
    /// Skipped while animator layer 0 is mid-transition, except for catapult and ballista. A
    /// stationary unit gets the Attack triggers and a moving one gets runAttack, and the ballista's
    /// crossbow animator follows along.
    /// </summary>
    void attackAnimation()
    {
        if (!(anim.IsInTransition(0)) || unitType.CompareTo("catapult") == 0 || unitType.CompareTo("ballista") == 0)
        {
            if (unitController.attacking)
            {
                if ((unitMoving.isNotOnlineMatchOrHasAuthority() && !unitController.localMoving) || (!unitMoving.isNotOnlineMatchOrHasAuthority() && !unitController.getMoving()))
                {
                    anim.SetTrigger("Attack");
                    anim.SetTrigger("stopAttack");
                    anim.ResetTrigger("Idle");
                    anim.ResetTrigger("Move");
                    anim.ResetTrigger("runAttack");
                    if(unitType == "ballista")
                    {
                        unitController.animCross.SetTrigger("Attack");
                        unitController.animCross.ResetTrigger("Idle");
                    }
                }
                else if ((unitMoving.isNotOnlineMatchOrHasAuthority() && unitController.localMoving) || (!unitMoving.isNotOnlineMatchOrHasAuthority() && unitController.getMoving()))
                {
                    anim.SetTrigger("runAttack");
                    anim.ResetTrigger("stopAttack");
                    anim.ResetTrigger("Attack");
                    if(unitType == "ballista")
                    {
                        unitController.animCross.ResetTrigger("Attack");
                        unitController.animCross.SetTrigger("Idle");
                    }
                }
            }
        }
    }

    [Command]
    void Cmdattack()
    {
        // Barrels deal no damage through this path.
        if(unitType == "barrel")
        {
            return;
        }
        int bonusTextShift = 0;
        float attackDamageBase = attackDamage;
        // Damage rises as fewer units stay alive across both players: 4 gives ×1.3, 3 gives ×1.6,
        // 2 or fewer gives ×1.9, and more than 4 leaves it unchanged. Example: attackDamage 10
        // with 3 alive gives 16.
        int keepScoreAlivePlayerCount = GameState.instance.getLocalPlayerUnitsAlive()+GameState.instance.getRemotePlayerUnitsAlive();
        if(keepScoreAlivePlayerCount == 4)
            attackDamageBase *= 1.3f;
        if(keepScoreAlivePlayerCount == 3)
            attackDamageBase *= 1.6f;
        if(keepScoreAlivePlayerCount <= 2)
            attackDamageBase *= 1.9f;

        // Uses whatever attackTarget is current when the delayed call runs, which may differ from
        // the target that started the animation.
        UnitController otherUnitController = unitController.attackTarget.GetComponent<UnitController>();
        // A healer restores attackDamageBase to every unit with its own tag in its radius, injured
        // or not, and returns before any bonus logic.
        if(unitType.CompareTo("healer") == 0)
        {
            Collider[] attackHit = Physics.OverlapSphere(transform.position, attackRadius);
            for (int i=0;i<attackHit.Length;i++)
            {
                if (attackHit[i].CompareTag("Unit") || attackHit[i].CompareTag("myUnit"))
                {
                    if (attackHit[i].CompareTag(gameObject.tag))
                    {
                        UnitHealth otherUnitHealth = attackHit[i].GetComponent<UnitHealth>();
                        if (otherUnitHealth != null)
                        {
                            otherUnitHealth.healDamage(attackDamageBase);
                        }
                    }
                }
            }
            return;
        }
        
        
        // Runs from this unit to the target, the reverse of the direction in
        // checkEnemyWithinRange, because here the target's facing is tested.
        Quaternion tempRotation = Quaternion.LookRotation(unitController.attackTarget.transform.position - transform.position);
        // The yaw offset is the target's, as its spine is turned, so a target that faces its
        // attacker reads the same yaw.
        if (otherUnitController.unitType.CompareTo("catapult") == 0 || otherUnitController.unitType.CompareTo("ram") == 0 || otherUnitController.unitType.CompareTo("ballista") == 0)
        {
            tempRotation.eulerAngles = new Vector3(0, tempRotation.eulerAngles.y + 180, 0);
        }
        else if (otherUnitController.unitType.CompareTo("archer") == 0)
        {
            tempRotation.eulerAngles = new Vector3(0, tempRotation.eulerAngles.y + 150, -90);
        }
        else
        {
            tempRotation.eulerAngles = new Vector3(0, tempRotation.eulerAngles.y + 90, -90);
        }

        // Catapult, ram, ballista and mage return right after their area hit. They never get type
        // or flanking bonuses, and the chosen target is hit only if it lies inside the area.
        if (unitType.CompareTo("catapult") == 0)
        {
            Collider[] attackHit = Physics.OverlapSphere(otherUnitController.transform.position, splashRadius);
            for (int i=0;i<attackHit.Length;i++)
            {
                if (attackHit[i].CompareTag("Unit") || attackHit[i].CompareTag("myUnit"))
                {
                    if (!attackHit[i].CompareTag(gameObject.tag))
                    {
                        UnitHealth otherUnitHealth = attackHit[i].GetComponent<UnitHealth>();
                        if (otherUnitHealth != null)
                        {
                            otherUnitHealth.takeDamage(attackDamageBase);
                        }
                    }
                }
            }
            return;
        }
        else if (unitType.CompareTo("ram") == 0)
        {
            // Ram damage is centred on the target but uses attackRadius rather than splashRadius.
            Collider[] attackHit = Physics.OverlapSphere(otherUnitController.transform.position, attackRadius);
            for (int i=0;i<attackHit.Length;i++)
            {
                if (attackHit[i].CompareTag("Unit") || attackHit[i].CompareTag("myUnit"))
                {
                    if (!attackHit[i].CompareTag(gameObject.tag))
                    {
                        UnitHealth otherUnitHealth = attackHit[i].GetComponent<UnitHealth>();
                        if (otherUnitHealth != null)
                        {
                            otherUnitHealth.takeDamage(attackDamageBase);
                        }
                    }
                }
            }
            return;
        }
        else if(unitType.CompareTo("ballista") == 0)
        {
            // Hits every enemy inside a capsule of radius 0.4 that runs 50 units from the ballista
            // through the target.
            Vector3 attackDirection = (otherUnitController.transform.position-transform.position).normalized;
            Vector3 lineEnd = transform.position+50*attackDirection;
            Collider[] attackHit = Physics.OverlapCapsule(transform.position, lineEnd, 0.4f);
            for (int i=0;i<attackHit.Length;i++)
            {
                if (attackHit[i].CompareTag("Unit") || attackHit[i].CompareTag("myUnit"))
                {
                    if (!attackHit[i].CompareTag(gameObject.tag))
                    {
                        UnitHealth otherUnitHealth = attackHit[i].GetComponent<UnitHealth>();
                        if (otherUnitHealth != null)
                        {
                            otherUnitHealth.takeDamage(attackDamageBase);
                        }
                    }
                }
            }
            return;
        }
        else if (unitType.CompareTo("mage") == 0)
        {
            Collider[] attackHit = Physics.OverlapSphere(otherUnitController.transform.position, splashRadius);
            for (int i=0;i<attackHit.Length;i++)
            {
                if (attackHit[i].CompareTag("Unit") || attackHit[i].CompareTag("myUnit"))
                {
                    if (!attackHit[i].CompareTag(gameObject.tag))
                    {
                        UnitHealth otherUnitHealth = attackHit[i].GetComponent<UnitHealth>();
                        UnitMoving otherUnitMoving = attackHit[i].GetComponent<UnitMoving>();
                        if (otherUnitHealth != null)
                        {
                            otherUnitHealth.takeDamage(attackDamageBase);
                            // A mage hit also calls SlowMovement on each damaged enemy.
                            otherUnitMoving.SlowMovement();
                        }
                    }
                }
            }
            return;
        }
        // Bonus damage multipliers
        else if (unitType.CompareTo("shakespeare") == 0)
        {
            if (otherUnitController.unitType.CompareTo("cavalry") == 0)
            {
                // Adds attackDamage × (multiplier − 1) to the already scaled base, so the bonus
                // itself is not scaled. Example: base 16 from attackDamage 10 with multiplier 1.5
                // gives 16 − 10 + 15 = 21.
                attackDamageBase = attackDamageBase - attackDamage + (attackDamage * shakespeareCavalryMultiplier);
                // Online, the bonus text goes through the RPC wrapper; offline it is shown
                // directly. bonusTextShift offsets later texts so stacked bonuses do not overlap.
                if(unitController.isOnlineMatch)
                    GetComponent<UnitHealth>().CallRpcBonusText(TranslationText.Mounted() + " +" + MultiplierToPercentage(shakespeareCavalryMultiplier) + "%", bonusTextShift);
                else
                    GetComponent<UnitHealth>().BonusText(TranslationText.Mounted() + " +" + MultiplierToPercentage(shakespeareCavalryMultiplier) + "%", bonusTextShift);
                bonusTextShift += 1;
            }
        }
        else if (unitType.CompareTo("archer") == 0 && (otherUnitController.unitType.CompareTo("worker") == 0 || otherUnitController.unitType.CompareTo("shakespeare") == 0))
        {
            attackDamageBase = attackDamageBase - attackDamage + (attackDamage * archerLowArmourMultiplier);
            if(unitController.isOnlineMatch)
                GetComponent<UnitHealth>().CallRpcBonusText(TranslationText.LightArmour() + " +" + MultiplierToPercentage(archerLowArmourMultiplier) + "%", bonusTextShift);
            else
                GetComponent<UnitHealth>().BonusText(TranslationText.LightArmour() + " +" + MultiplierToPercentage(archerLowArmourMultiplier) + "%", bonusTextShift);
            bonusTextShift += 1;
        }
        else if (unitType.CompareTo("worker") == 0 && (otherUnitController.unitType.CompareTo("catapult") == 0 || otherUnitController.unitType.CompareTo("archer") == 0))
        {
            attackDamageBase = attackDamageBase - attackDamage + (attackDamage * scoutCatapultMultiplier);
            if(unitController.isOnlineMatch)
                GetComponent<UnitHealth>().CallRpcBonusText(TranslationText.Ranged() + " +" + MultiplierToPercentage(scoutCatapultMultiplier) + "%", bonusTextShift);
            else
                GetComponent<UnitHealth>().BonusText(TranslationText.Ranged() + " +" + MultiplierToPercentage(scoutCatapultMultiplier) + "%", bonusTextShift);
            bonusTextShift += 1;
        }
        else if (unitType.CompareTo("cavalry") == 0 && unitController.charging)
        {
            // Any hit made while charging ends the charge, even against a shakespeare, which gets
            // no charge bonus.
            unitController.charging = false;
            UnitMoving unitMoving = GetComponent<UnitMoving>();
            unitMoving.stopCharging();
            if (otherUnitController.unitType.CompareTo("shakespeare") != 0)
            {
                attackDamageBase = attackDamageBase - attackDamage + (attackDamage * cavalryChargingMultiplier);
                if(unitController.isOnlineMatch)
                    GetComponent<UnitHealth>().CallRpcBonusText(TranslationText.Charging() + " +" + MultiplierToPercentage(cavalryChargingMultiplier) + "%", bonusTextShift);
                else
                    GetComponent<UnitHealth>().BonusText(TranslationText.Charging() + " +" + MultiplierToPercentage(cavalryChargingMultiplier) + "%", bonusTextShift);
                bonusTextShift += 1;
            }
        }

        // The target's spine yaw is compared with the yaw it would have if it faced this attacker.
        // A gap above 1.5 × attackRotationThreshold, on the first hit since firstAttack was last
        // reset, stacks the flanking bonus on top of any type bonus.
        if (Mathf.Abs(Mathf.DeltaAngle(tempRotation.eulerAngles.y, otherUnitController.spineRotationPrev.eulerAngles.y)) > attackRotationThreshold * 1.5f && unitController.firstAttack)
        {
            attackDamageBase = attackDamageBase - attackDamage + (attackDamage * flankingMultiplier);
            if(unitController.isOnlineMatch)
                GetComponent<UnitHealth>().CallRpcBonusText(TranslationText.Flanking() + " +" + MultiplierToPercentage(flankingMultiplier) + "%", bonusTextShift);
            else
                GetComponent<UnitHealth>().BonusText(TranslationText.Flanking() + " +" + MultiplierToPercentage(flankingMultiplier) + "%", bonusTextShift);
            bonusTextShift += 1;
            unitController.firstAttack = false;
        }


        // Single-target damage, reached only by types that did not return above.
        UnitHealth targetUnitHealth = unitController.attackTarget.GetComponent<UnitHealth>();
        if (targetUnitHealth != null)
        {
            targetUnitHealth.takeDamage(attackDamageBase);
        }
        

    }
    
    /// <summary>
    /// Turns a multiplier into the percent shown in bonus text; 1.25 gives 25.
    /// </summary>
    private float MultiplierToPercentage(float multiplier)
    {
        return Mathf.Round((multiplier-1)*100);
    }
}

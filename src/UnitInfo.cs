/*
 * Plain data holder with no behavior: per-unit multipliers, scaling factors and minimums for
 * health, speed, damage and range, plus rotation, healing, attack and splash values.
 */
using UnityEngine;

public class UnitInfo {

    public float maxHealthMultiplier;
    public float maxSpeedMultiplier;
    public float maxDamageMultiplier;
    public float maxRangeMultiplier;

    public float scaledToActualHealth;
    public float scaledToActualSpeed;
    public float scaledToActualDamage;
    public float scaledToActualRange;

    public float minHealth;
    public float minSpeed;
    public float minDamage;
    public float minRange;

    public float rotationSpeed;

    public float healAmount;
    public float attackSpeed;

    public float splashRadius;

    /// <summary>
    /// Leaves every field at zero until a caller fills it in.
    /// </summary>
    public UnitInfo() {
    }
}

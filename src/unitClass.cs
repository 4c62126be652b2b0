/*
 * Maps a troop index and a level index to a fixed block of stats for one unit. Indices 0 to 5
 * select swordsman, archer, cavalry, shakespeare, worker and catapult, the same type strings
 * UnitAttack branches on. Level indices 0 to 4 select rising stats. An unknown troop index leaves
 * unitType null and the numbers at zero, and an unknown level leaves the numbers at zero, while
 * unitLevel is always levelIndex + 1.
 */
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Plain data holder, not a component, so it is created with new and filled entirely by the
/// constructor.
/// </summary>
public class unitClass 
{
    public string unitType;             // Type of unit
    public float movementSpeed;         // Movement speed of unit
    public float attackWait;            // Time between attacks
    public float attackRadius;          // Attack radius
    public float attackDamage;          // Attack damage
    public float maxHealth;             // Max health of unit
    public float sightDistance;         // Sight distance of unit
    public float rotSpeed;              // Turning speed of unit
    /// <summary>
    /// Set only for workers, rising from 3 to 11; every other type leaves it at 0.
    /// </summary>
    public int healAmount;              // Healing amount of healer
    /// <summary>
    /// One-based, so levelIndex 0 gives 1.
    /// </summary>
    public int unitLevel;

    /// <summary>
    /// Each matched branch assigns the same seven core stats, so one level's block never mixes in
    /// values from another level.
    /// </summary>
    public unitClass(int troopIndex, int levelIndex)
    {
        // Swordsman: the attack interval and reach stay at 3 s and 0.8, while damage goes 10, 17,
        // 23, 30, 40 and health grows by 200 per level, from 300 to 1100.
        if (troopIndex == 0)
        {
            unitType = "swordsman";
            // Levels above 4 match no branch and leave this type's stats at zero.
            if (levelIndex == 0)
            {
                movementSpeed = 0.2f;
                attackWait = 3;
                attackRadius = 0.8f;
                attackDamage = 10;
                maxHealth = 300;
                sightDistance = 2;
                rotSpeed = 0.3f;
            }
            else if (levelIndex == 1)
            {
                movementSpeed = 0.225f;
                attackWait = 3;
                attackRadius = 0.8f;
                attackDamage = 17;
                maxHealth = 500;
                sightDistance = 2.25f;
                rotSpeed = 0.3f;
            }
            else if (levelIndex == 2)
            {
                movementSpeed = 0.25f;
                attackWait = 3;
                attackRadius = 0.8f;
                attackDamage = 23;
                maxHealth = 700;
                sightDistance = 2.5f;
                rotSpeed = 0.3f;
            }
            else if (levelIndex == 3)
            {
                movementSpeed = 0.275f;
                attackWait = 3;
                attackRadius = 0.8f;
                attackDamage = 30;
                maxHealth = 900;
                sightDistance = 2.75f;
                rotSpeed = 0.3f;
            }
            else if (levelIndex == 4)
            {
                movementSpeed = 0.3f;
                attackWait = 3;
                attackRadius = 0.8f;
                attackDamage = 40;
                maxHealth = 1100;
                sightDistance = 3;
                rotSpeed = 0.3f;
            }
        }
        else if (troopIndex == 1)
        {
            // Archer: each level shortens the interval by 0.25 s and widens reach by 0.25.
            // Example: level 0 deals 3 every 2 s (1.5 per second), while level 4 deals 11 every 1
            // s.
            unitType = "archer";
            if (levelIndex == 0)
            {
                movementSpeed = 0.25f;
                attackWait = 2;
                attackRadius = 2;
                attackDamage = 3;
                maxHealth = 100;
                sightDistance = 6;
                rotSpeed = 0.4f;
            }
            else if (levelIndex == 1)
            {
                movementSpeed = 0.3f;
                attackWait = 1.75f;
                attackRadius = 2.25f;
                attackDamage = 5;
                maxHealth = 175;
                sightDistance = 6.5f;
                rotSpeed = 0.45f;
            }
            else if (levelIndex == 2)
            {
                movementSpeed = 0.35f;
                attackWait = 1.5f;
                attackRadius = 2.5f;
                attackDamage = 7;
                maxHealth = 250;
                sightDistance = 7;
                rotSpeed = 0.5f;
            }
            else if (levelIndex == 3)
            {
                movementSpeed = 0.4f;
                attackWait = 1.25f;
                attackRadius = 2.75f;
                attackDamage = 9;
                maxHealth = 325;
                sightDistance = 7.5f;
                rotSpeed = 0.55f;
            }
            else if (levelIndex == 4)
            {
                movementSpeed = 0.45f;
                attackWait = 1;
                attackRadius = 3;
                attackDamage = 11;
                maxHealth = 400;
                sightDistance = 8;
                rotSpeed = 0.6f;
            }
        }
        else if (troopIndex == 2)
        {
            // Cavalry: speed rises by 0.075 per level, from 0.275 to 0.575, and the attack
            // interval falls from 2.5 s to 1.5 s, while reach stays at 0.8.
            unitType = "cavalry";
            if (levelIndex == 0)
            {
                // Level 0 cavalry deals 7 every 2.5 s, 2.8 per second, against the level 0
                // swordsman's 10 every 3 s, about 3.3 per second.
                movementSpeed = 0.275f;
                attackWait = 2.5f;
                attackRadius = 0.8f;
                attackDamage = 7;
                maxHealth = 200;
                sightDistance = 3;
                rotSpeed = 0.2f;
            }
            else if (levelIndex == 1)
            {
                movementSpeed = 0.35f;
                attackWait = 2.25f;
                attackRadius = 0.8f;
                attackDamage = 10;
                maxHealth = 350;
                sightDistance = 3.25f;
                rotSpeed = 0.225f;
            }
            else if (levelIndex == 2)
            {
                movementSpeed = 0.425f;
                attackWait = 2;
                attackRadius = 0.8f;
                attackDamage = 13;
                maxHealth = 500;
                sightDistance = 3.5f;
                rotSpeed = 0.25f;
            }
            else if (levelIndex == 3)
            {
                movementSpeed = 0.5f;
                attackWait = 1.75f;
                attackRadius = 0.8f;
                attackDamage = 17;
                maxHealth = 650;
                sightDistance = 3.75f;
                rotSpeed = 0.275f;
            }
            else if (levelIndex == 4)
            {
                movementSpeed = 0.575f;
                attackWait = 1.5f;
                attackRadius = 0.8f;
                attackDamage = 20;
                maxHealth = 800;
                sightDistance = 4;
                rotSpeed = 0.3f;
            }
        }
        else if (troopIndex == 3)
        {
            // Shakespeare: health matches cavalry at every level, 200 to 800, but damage is lower,
            // 7 to 15 against 7 to 20.
            unitType = "shakespeare";
            if (levelIndex == 0)
            {
                movementSpeed = 0.25f;
                attackWait = 2;
                attackRadius = 0.8f;
                attackDamage = 7;
                maxHealth = 200;
                sightDistance = 3;
                // Shakespeare turn speed rises from 0.6 to 1 per level.
                rotSpeed = 0.6f;
            }
            else if (levelIndex == 1)
            {
                movementSpeed = 0.3f;
                attackWait = 1.75f;
                attackRadius = 0.8f;
                attackDamage = 9;
                maxHealth = 350;
                sightDistance = 3.25f;
                rotSpeed = 0.7f;
            }
            else if (levelIndex == 2)
            {
                movementSpeed = 0.35f;
                attackWait = 1.5f;
                attackRadius = 0.8f;
                attackDamage = 11;
                maxHealth = 500;
                sightDistance = 3.5f;
                rotSpeed = 0.8f;
            }
            else if (levelIndex == 3)
            {
                movementSpeed = 0.4f;
                attackWait = 1.25f;
                attackRadius = 0.8f;
                attackDamage = 13;
                maxHealth = 650;
                sightDistance = 3.75f;
                rotSpeed = 0.9f;
            }
            else if (levelIndex == 4)
            {
                movementSpeed = 0.45f;
                attackWait = 1;
                attackRadius = 0.8f;
                attackDamage = 15;
                maxHealth = 800;
                sightDistance = 4;
                rotSpeed = 1;
            }
        }
        else if (troopIndex == 4)
        {
            // Worker: the only type that sets healAmount, which rises by 2 per level; sight grows
            // by a whole unit per level, from 9 to 13, and turn speed by 0.2.
            unitType = "worker";
            if (levelIndex == 0)
            {
                // Level 0 worker attacks every second for 2 damage, the shortest interval and
                // lowest damage at that level.
                movementSpeed = 0.3f;
                attackWait = 1;
                attackRadius = 0.8f;
                attackDamage = 2;
                maxHealth = 150;
                sightDistance = 9;
                rotSpeed = 1;
                healAmount = 3;
            }
            else if (levelIndex == 1)
            {
                movementSpeed = 0.4f;
                attackWait = 0.9f;
                attackRadius = 0.8f;
                attackDamage = 3;
                maxHealth = 250;
                sightDistance = 10;
                rotSpeed = 1.2f;
                healAmount = 5;
            }
            else if (levelIndex == 2)
            {
                movementSpeed = 0.5f;
                attackWait = 0.8f;
                attackRadius = 0.8f;
                attackDamage = 4;
                maxHealth = 350;
                sightDistance = 11;
                rotSpeed = 1.4f;
                healAmount = 7;
            }
            else if (levelIndex == 3)
            {
                movementSpeed = 0.6f;
                attackWait = 0.7f;
                attackRadius = 0.8f;
                attackDamage = 5;
                maxHealth = 450;
                sightDistance = 12;
                rotSpeed = 1.6f;
                healAmount = 9;
            }
            else if (levelIndex == 4)
            {
                movementSpeed = 0.7f;
                attackWait = 0.6f;
                attackRadius = 0.8f;
                attackDamage = 6;
                maxHealth = 550;
                sightDistance = 13;
                rotSpeed = 1.8f;
                healAmount = 11;
            }
        }
        else if (troopIndex == 5)
        {
            // Catapult: the interval stays at 3 s and turn speed at 0.1, while reach grows by 0.1
            // per level, from 1.5 to 1.9.
            unitType = "catapult";
            if (levelIndex == 0)
            {
                // At each level the catapult moves more slowly than any other type here, from 0.15
                // up to 0.25.
                movementSpeed = 0.15f;
                attackWait = 3;
                attackRadius = 1.5f;
                attackDamage = 10;
                maxHealth = 100;
                sightDistance = 2;
                rotSpeed = 0.1f;
            }
            else if (levelIndex == 1)
            {
                movementSpeed = 0.175f;
                attackWait = 3;
                attackRadius = 1.6f;
                attackDamage = 13;
                maxHealth = 175;
                sightDistance = 2.25f;
                rotSpeed = 0.1f;
            }
            else if (levelIndex == 2)
            {
                movementSpeed = 0.2f;
                attackWait = 3;
                attackRadius = 1.7f;
                attackDamage = 17;
                maxHealth = 250;
                sightDistance = 2.5f;
                rotSpeed = 0.1f;
            }
            else if (levelIndex == 3)
            {
                movementSpeed = 0.225f;
                attackWait = 3;
                attackRadius = 1.8f;
                attackDamage = 20;
                maxHealth = 325;
                sightDistance = 2.75f;
                rotSpeed = 0.1f;
            }
            else if (levelIndex == 4)
            {
                movementSpeed = 0.25f;
                attackWait = 3;
                attackRadius = 1.9f;
                attackDamage = 23;
                maxHealth = 400;
                sightDistance = 3;
                rotSpeed = 0.1f;
            }
        }
        // Set even when neither index matched a branch.
        unitLevel = levelIndex + 1;
    }
}

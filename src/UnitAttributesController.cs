/*
 * Drives the detail panel for one selected army unit: it shows the unit's name, type label, level,
 * bonus text, picture, derived stats and unspent experience, plus four attribute bars (health,
 * speed, damage, range), and it turns signed attribute change requests into experience spending.
 * setUnitPosition takes a unit from Manager's game-unit list and derives a type index with
 * SortUnitIndex. SetUpCanvas then finds every child widget by name, caches the per-type
 * multipliers and draws everything. onChangeValue later uses those cached multipliers and
 * typeIndex to price a request, writes the new attribute and the spent experience back through
 * Manager, and redraws through the matching onChange method. Experience is pooled per unit type,
 * not per unit.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnitAttributesController : MonoBehaviour
{
    /// <summary>
    /// Set in Start and read through getIsAwake, so callers can tell whether the -1 marker is
    /// already in place before they call setUnitPosition.
    /// </summary>
    bool isAwake;

    int unitPosition; // Position in grid, not in the list off all units, as they are sorted

    /// <summary>
    /// The selected entry fetched from Manager.getGameUnits(). onChangeValue fetches it again
    /// before pricing, so the formulas work on the latest stored attribute values.
    /// </summary>
    Unit thisUnit;

    /// <summary>
    /// Index from 0 to 11 into Manager.getUnitExp(), set by SortUnitIndex from the type string. All
    /// units of one type share that experience pool.
    /// </summary>
    int typeIndex;

    Text nameText;
    Text unitTypeText;
    float unusedExp;
    Text expText;
    Text levelText;
    Text bonusText;
    /// <summary>
    /// Cap on each stored attribute for the current level. It also sets the full width of each Max
    /// bar.
    /// </summary>
    int adjustedMult;

    public UnitDisplayController[] unitDisplayControllers = new UnitDisplayController[9];

    /// <summary>
    /// upgradeCostText and the four stat texts below are never looked up by name here, so they must
    /// already be assigned when SetUpCanvas runs.
    /// </summary>
    public Text upgradeCostText;

    public Text rotationSpeedText;
    public Text healAmountText;
    public Text attackSpeedText;
    public Text splashRadiusText;

    /// <summary>
    /// Per-type scale from Manager.getUnitInfo, cached by SetUpCanvas, like the three matching
    /// groups below. The cost formula, the displayed value and both bar widths use it, so
    /// SetUpCanvas must run before onChangeValue or any onChange method.
    /// </summary>
    float maxHealthMultiplier;
    RectTransform maxHealthBar;
    RectTransform currentHealthBar;
    Text currentHealthText;
    Text healthCostText;

    float maxSpeedMultiplier;
    RectTransform maxSpeedBar;
    RectTransform currentSpeedBar;
    Text currentSpeedText;
    Text speedCostText;

    float maxDamageMultiplier;
    RectTransform maxDamageBar;
    RectTransform currentDamageBar;
    Text currentDamageText;
    Text damageCostText;

    float maxRangeMultiplier;
    RectTransform maxRangeBar;
    RectTransform currentRangeBar;
    Text currentRangeText;
    Text rangeCostText;

    /////////////////////////////////////////////////////

    public int getUnitPosition()
    {
        return unitPosition;
    }

    void Start()
    {
        // Start sets the -1 "nothing selected" marker. That means setUnitPosition must not run
        // before Start, or Start would overwrite the real index with the marker.
        unitPosition = -1;

        isAwake = true;
    }

    public void InitialiseUnitDisplay()
    {
        // Selects the first grid slot. setUnitPosition re-enables the display of any slot that was
        // selected before.
        setUnitPosition(0);
    }

    public void setUnitPosition(int _unitPosition)
    {
        // Re-enables the grid entry of the previously selected slot, and the -1 marker skips this
        // on the first selection. The lookup expects a sibling named ArmyCanvas whose children
        // follow grid order.
        if (unitPosition != -1)
        {
            transform.parent.Find("ArmyCanvas").GetChild(unitPosition).GetComponentInChildren<UnitDisplayController>().EnableUnit();
        }

        unitPosition = _unitPosition;

        // _unitPosition must be a valid index into getGameUnits().
        thisUnit = Manager.instance.getGameUnits()[unitPosition];

        // SortUnitIndex must come first, because SetUpCanvas reads typeIndex to show the unused
        // experience.
        SortUnitIndex();
        SetUpCanvas();
    }

    public void refreshUnusedExp()
    {
        // Recomputes the unspent experience for the current type. expText stays null until
        // SetUpCanvas has run once, hence the guard.
        float currentUnusedExp = Manager.instance.getUnitExp()[typeIndex].total - Manager.instance.getUnitExp()[typeIndex].used;

        if (expText != null)
        {
            expText.text = currentUnusedExp.ToString("F0");
        }
    }

    public bool getIsAwake()
    {
        return isAwake;
    }

    void SetUpCanvas()
    {
        // 600·1.35^(level+1), truncated to int. Level 0 gives 810 and level 1 gives 1093.
        adjustedMult = (int)(600 * Mathf.Pow(1.35f, thisUnit.level + 1));

        // Set Name and Type
        nameText = transform.Find("Name").GetComponent<Text>();
        nameText.text = thisUnit.name;

        unitTypeText = nameText.transform.Find("UnitType").GetComponent<Text>();
        // A type string that matches no branch leaves the previous unit's label in place.
        // SortUnitIndex and SortBonusText behave the same way.
        if (thisUnit.type == "swordsman")
        {
            unitTypeText.text = TranslationText.Swordsman();
        }
        else if (thisUnit.type == "archer")
        {
            unitTypeText.text = TranslationText.Archer();
        }
        else if (thisUnit.type == "cavalry")
        {
            unitTypeText.text = TranslationText.Cavalry();
        }
        else if (thisUnit.type == "shakespeare")
        {
            unitTypeText.text = TranslationText.Shakespeare();
        }
        else if (thisUnit.type == "worker")
        {
            unitTypeText.text = TranslationText.Scout();
        }
        else if (thisUnit.type == "catapult")
        {
            unitTypeText.text = TranslationText.Catapult();
        }
        else if (thisUnit.type == "healer")
        {
            unitTypeText.text = TranslationText.Healer();
        }
        else if (thisUnit.type == "ram")
        {
            unitTypeText.text = TranslationText.Ram();
        }
        else if (thisUnit.type == "assassin")
        {
            unitTypeText.text = TranslationText.Assassin();
        }
        else if (thisUnit.type == "ballista")
        {
            unitTypeText.text = TranslationText.ballista();
        }
        else if (thisUnit.type == "mage")
        {
            unitTypeText.text = TranslationText.Mage();
        }
        else if (thisUnit.type == "barrel")
        {
            unitTypeText.text = TranslationText.Barrel();
        }

        // Set Exp available
        unusedExp = Manager.instance.getUnitExp()[typeIndex].total - Manager.instance.getUnitExp()[typeIndex].used;
        expText = nameText.transform.Find("ExpAvailable").GetComponent<Text>();
        expText.text = unusedExp.ToString("F0");

        // Set Level
        levelText = transform.Find("UnitLevel").GetComponent<Text>();
        // Levels are stored from 0 and shown from 1.
        levelText.text = TranslationText.Level() + " " + (thisUnit.level + 1).ToString();

        // Set bonus text
        bonusText = transform.Find("Bonus").GetComponent<Text>();
        // bonusText must be found before SortBonusText writes to it.
        SortBonusText();

        // Set Health Text & Bar
        maxHealthMultiplier = Manager.instance.getUnitInfo(thisUnit.type).maxHealthMultiplier;
        maxHealthBar = transform.Find("HealthBar").Find("Max").GetComponent<RectTransform>();
        currentHealthBar = maxHealthBar.transform.Find("Current").GetComponent<RectTransform>();
        // The Max bar is 6.452287·(multiplier·adjustedMult)^0.4 wide. The Current bar uses the
        // same form with the stored value in place of adjustedMult, so a value at the cap fills
        // the bar exactly, and half the cap fills 0.5^0.4 ≈ 76% of it.
        maxHealthBar.sizeDelta = new Vector2(6.452287f * Mathf.Pow(maxHealthMultiplier * adjustedMult, 0.4f), maxHealthBar.sizeDelta.y);
        currentHealthText = transform.Find("HealthBar").Find("Amount").GetComponent<Text>();
        healthCostText = transform.Find("HealthBar").Find("XPCost").GetComponent<Text>();
        // Fills the amount text, the per-step cost and the Current bar, using the three fields
        // just found.
        onChangeHealth();

        // Set Speed Text & Bar
        maxSpeedMultiplier = Manager.instance.getUnitInfo(thisUnit.type).maxSpeedMultiplier;
        maxSpeedBar = transform.Find("SpeedBar").Find("Max").GetComponent<RectTransform>();
        currentSpeedBar = maxSpeedBar.transform.Find("Current").GetComponent<RectTransform>();
        maxSpeedBar.sizeDelta = new Vector2(6.452287f * Mathf.Pow(maxSpeedMultiplier * adjustedMult, 0.4f), maxSpeedBar.sizeDelta.y);
        currentSpeedText = transform.Find("SpeedBar").Find("Amount").GetComponent<Text>();
        speedCostText = transform.Find("SpeedBar").Find("XPCost").GetComponent<Text>();
        onChangeSpeed();

        // Set Damage Text & Bar
        maxDamageMultiplier = Manager.instance.getUnitInfo(thisUnit.type).maxDamageMultiplier;
        maxDamageBar = transform.Find("DamageBar").Find("Max").GetComponent<RectTransform>();
        currentDamageBar = maxDamageBar.transform.Find("Current").GetComponent<RectTransform>();
        maxDamageBar.sizeDelta = new Vector2(6.452287f * Mathf.Pow(maxDamageMultiplier * adjustedMult, 0.4f), maxDamageBar.sizeDelta.y);
        currentDamageText = transform.Find("DamageBar").Find("Amount").GetComponent<Text>();
        damageCostText = transform.Find("DamageBar").Find("XPCost").GetComponent<Text>();
        onChangeDamage();

        // Set Range Text & Bar
        maxRangeMultiplier = Manager.instance.getUnitInfo(thisUnit.type).maxRangeMultiplier;
        maxRangeBar = transform.Find("RangeBar").Find("Max").GetComponent<RectTransform>();
        currentRangeBar = maxRangeBar.transform.Find("Current").GetComponent<RectTransform>();
        maxRangeBar.sizeDelta = new Vector2(6.452287f * Mathf.Pow(maxRangeMultiplier * adjustedMult, 0.4f), maxRangeBar.sizeDelta.y);
        currentRangeText = transform.Find("RangeBar").Find("Amount").GetComponent<Text>();
        rangeCostText = transform.Find("RangeBar").Find("XPCost").GetComponent<Text>();
        onChangeRange();

        // Set Unit Image
        var unit = transform.Find("MenuUnit").gameObject;
        // Hides every picture, then shows the child whose name equals the type string. Each type
        // therefore needs a matching child under MenuUnit.
        for (int i = 0; i < unit.transform.childCount; i++)
        {
            unit.transform.GetChild(i).gameObject.SetActive(false);
        }
        unit.transform.Find(thisUnit.type).gameObject.SetActive(true);

        // Set Unit UpgradeCost
        if (thisUnit.level < 9)
        {
            upgradeCostText.transform.parent.parent.gameObject.SetActive(true);
            var upgradeCost = (int)(Mathf.Pow(2, thisUnit.level) * 500);
            upgradeCostText.text = upgradeCost.ToString();
        }
        else
        {
            upgradeCostText.transform.parent.parent.gameObject.SetActive(false);
        }

        // Set Unit Stats
        var value = Manager.instance.getUnitInfo(thisUnit.type).rotationSpeed + 0.06f * thisUnit.level;
        // Grows by 0.06 per level and is shown times 200. A base of 0.5 at level 2 shows 124.0.
        rotationSpeedText.text = TranslationText.RotationSpeed() + " " + (200 * value).ToString("F1");

        // Only the worker type shows a heal line, its base plus 2 per level. Every other type
        // clears the text.
        if (thisUnit.type == "worker")
        {
            value = Manager.instance.getUnitInfo(thisUnit.type).healAmount + 2 * thisUnit.level;
            healAmountText.text = TranslationText.HealAmount() + " " + value.ToString();
        }
        else
        {
            healAmountText.text = "";
        }

        // The base shrinks by 0.07 per level, and 200 divided by the result is shown. A base of 2
        // at level 0 gives 100/2 = 50, shown as 100.0. The base must stay above 0.07·level to keep
        // the result positive and finite.
        value = 100 / (Manager.instance.getUnitInfo(thisUnit.type).attackSpeed - 0.07f * thisUnit.level);
        attackSpeedText.text = TranslationText.AttackSpeed() + " " + (2 * value).ToString("F1");

        if (thisUnit.type == "catapult")
        {
            // Only the catapult shows a splash line, scaled by 10. Other types clear it.
            splashRadiusText.text = TranslationText.SplashRadius() + " " + (10 * Manager.instance.getUnitInfo(thisUnit.type).splashRadius).ToString();
        }
        else
        {
            splashRadiusText.text = "";
        }
    }

    /// <summary>
    /// Prices a signed change of changeInAtt in the scaled stat and clamps it to what the type's
    /// pool and the level cap allow. It applies the result through Manager and charges or refunds
    /// the same amount of experience. setUnitPosition must have run, since the multipliers,
    /// typeIndex and expText come from SetUpCanvas.
    /// </summary>
    public void onChangeValue(string attributeType, int changeInAtt)
    {
        thisUnit = Manager.instance.getGameUnits()[unitPosition]; // Need to update this unit

        unusedExp = Manager.instance.getUnitExp()[typeIndex].total - Manager.instance.getUnitExp()[typeIndex].used; // Need to update this unit

        float changeInUnitExpUsed = 0;

        if (attributeType == "health")
        {
            var otherValue = thisUnit.health;
            // With a = multiplier·7.905694·√v, the subtracted 62.5·multiplier²·v equals a²,
            // because 7.905694² ≈ 62.5. The quotient is therefore the raw change in v that moves a
            // by changeInAtt, rounded up to a multiple of 10. Example with multiplier 1, v = 100
            // and changeInAtt 15: a ≈ 79.06, (94.06² − 6250)/62.5 ≈ 41.5, and the price is 50.
            changeInUnitExpUsed = 10 * Mathf.CeilToInt(Mathf.Abs((Mathf.Pow(maxHealthMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f), 2) + 2 * changeInAtt * maxHealthMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f) + Mathf.Pow(changeInAtt, 2) - 62.5f * Mathf.Pow(maxHealthMultiplier, 2) * otherValue) / (62.5f * Mathf.Pow(maxHealthMultiplier, 2))) / 10);
            // If the step would push a below zero, 1000 is used. After the sign flip and the lower
            // clamp, this refunds the whole stored value.
            if (maxHealthMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f) + changeInAtt < 0)
            {
                changeInUnitExpUsed = 1000;
            }
        }
        else if (attributeType == "speed")
        {
            var otherValue = thisUnit.speed;
            // Same formula as health, but 5 times the rounded-up tenth instead of 10 times,
            // so speed steps cost half as much as the others.
            changeInUnitExpUsed = 5 * Mathf.CeilToInt(Mathf.Abs((Mathf.Pow(maxSpeedMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f), 2) + 2 * changeInAtt * maxSpeedMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f) + Mathf.Pow(changeInAtt, 2) - 62.5f * Mathf.Pow(maxSpeedMultiplier, 2) * otherValue) / (62.5f * Mathf.Pow(maxSpeedMultiplier, 2))) / 10);
            if (maxSpeedMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f) + changeInAtt < 0)
            {
                changeInUnitExpUsed = 1000;
            }
        }
        else if (attributeType == "damage")
        {
            var otherValue = thisUnit.damage;
            changeInUnitExpUsed = 10 * Mathf.CeilToInt(Mathf.Abs((Mathf.Pow(maxDamageMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f), 2) + 2 * changeInAtt * maxDamageMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f) + Mathf.Pow(changeInAtt, 2) - 62.5f * Mathf.Pow(maxDamageMultiplier, 2) * otherValue) / (62.5f * Mathf.Pow(maxDamageMultiplier, 2))) / 10);
            if (maxDamageMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f) + changeInAtt < 0)
            {
                changeInUnitExpUsed = 1000;
            }
        }
        else if (attributeType == "range")
        {
            // Range can only be changed for these five types. For any other type the amount stays
            // 0 and nothing is charged.
            if (thisUnit.type == "archer" ||
                thisUnit.type == "catapult" ||
                thisUnit.type == "healer" ||
                thisUnit.type == "ballista" ||
                thisUnit.type == "mage")
            {
                var otherValue = thisUnit.range;
                changeInUnitExpUsed = 10 * Mathf.CeilToInt(Mathf.Abs((Mathf.Pow(maxRangeMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f), 2) + 2 * changeInAtt * maxRangeMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f) + Mathf.Pow(changeInAtt, 2) - 62.5f * Mathf.Pow(maxRangeMultiplier, 2) * otherValue) / (62.5f * Mathf.Pow(maxRangeMultiplier, 2))) / 10);
                if (maxRangeMultiplier * 7.905694f * Mathf.Pow(otherValue, 0.5f) + changeInAtt < 0)
                {
                    changeInUnitExpUsed = 1000;
                }
            }
        }

        // The formula takes an absolute value, so this is where a decrease becomes a refund.
        if (changeInAtt < 0)
        {
            changeInUnitExpUsed = -changeInUnitExpUsed;
        }

        // An increase the pool cannot pay for is dropped entirely, not partly granted. A negative
        // amount lowers the right-hand side, so a refund passes whenever used is within total.
        if (Manager.instance.getUnitExp()[typeIndex].total < (Manager.instance.getUnitExp()[typeIndex].used + changeInUnitExpUsed))
        {
            changeInUnitExpUsed = 0;
        }

        // Set change Health
        if (attributeType == "health")
        {
            // Clamping to the range 0 to adjustedMult happens after the affordability check, so
            // near the cap only the remainder is charged. With a cap of 810, health at 800 and a
            // price of 50, the change becomes 10.
            if (thisUnit.health + changeInUnitExpUsed > adjustedMult)
            {
                changeInUnitExpUsed = adjustedMult - thisUnit.health;
            }
            else if (thisUnit.health + changeInUnitExpUsed < 0)
            {
                changeInUnitExpUsed = -thisUnit.health;
            }
            // The same amount is added to the stored attribute and to used experience, so one
            // experience point buys one raw point.
            Manager.instance.addValueGameUnit(unitPosition, "health", changeInUnitExpUsed);
            onChangeHealth();
        }
        // Set change Speed
        else if (attributeType == "speed")
        {
            if (thisUnit.speed + changeInUnitExpUsed > adjustedMult)
            {
                changeInUnitExpUsed = adjustedMult - thisUnit.speed;
            }
            else if (thisUnit.speed + changeInUnitExpUsed < 0)
            {
                changeInUnitExpUsed = -thisUnit.speed;
            }
            Manager.instance.addValueGameUnit(unitPosition, "speed", changeInUnitExpUsed);
            onChangeSpeed();
        }
        // Set change Damage
        else if (attributeType == "damage")
        {
            if (thisUnit.damage + changeInUnitExpUsed > adjustedMult)
            {
                changeInUnitExpUsed = adjustedMult - thisUnit.damage;
            }
            else if (thisUnit.damage + changeInUnitExpUsed < 0)
            {
                changeInUnitExpUsed = -thisUnit.damage;
            }
            Manager.instance.addValueGameUnit(unitPosition, "damage", changeInUnitExpUsed);
            onChangeDamage();
        }
        // Set change Range
        else if (attributeType == "range")
        {
            if (thisUnit.type == "archer" ||
                thisUnit.type == "catapult" ||
                thisUnit.type == "healer" ||
                thisUnit.type == "ballista" ||
                thisUnit.type == "mage")
            {
                if (thisUnit.range + changeInUnitExpUsed > adjustedMult)
                {
                    changeInUnitExpUsed = adjustedMult - thisUnit.range;
                }
                else if (thisUnit.range + changeInUnitExpUsed < 0)
                {
                    changeInUnitExpUsed = -thisUnit.range;
                }
                Manager.instance.addValueGameUnit(unitPosition, "range", changeInUnitExpUsed);
                onChangeRange();
            }
            else
            {
                // A range request for a type outside the list costs nothing and changes nothing.
                changeInUnitExpUsed = 0;
            }
        }

        // Set total used value
        Manager.instance.addUnitExpUsed(typeIndex, changeInUnitExpUsed);
        unusedExp = Manager.instance.getUnitExp()[typeIndex].total - Manager.instance.getUnitExp()[typeIndex].used; // Need to update this unit
        expText.text = unusedExp.ToString("F0");
    }

    public void onChangeHealth()
    {
        // Maps the scaled stat a through the type's scaledToActualHealth factor plus its minHealth
        // floor, shown as a whole number.
        var value = maxHealthMultiplier * 7.905694f * Mathf.Pow(thisUnit.health, 0.5f) *
                    Manager.instance.getUnitInfo(thisUnit.type).scaledToActualHealth +
                    Manager.instance.getUnitInfo(thisUnit.type).minHealth;
        currentHealthText.text = value.ToString("F0");

        // The cost shown is the price of one +15 step. It is the same formula as in onChangeValue
        // with changeInAtt = 15: the 30 is 2*15 and Mathf.Pow(15, 2) is 15^2. It is shown with a
        // leading "-".
        var cost = 10 * Mathf.CeilToInt(Mathf.Abs((Mathf.Pow(maxHealthMultiplier * 7.905694f * Mathf.Pow(thisUnit.health, 0.5f), 2) + 30 * maxHealthMultiplier * 7.905694f * Mathf.Pow(thisUnit.health, 0.5f) + Mathf.Pow(15, 2) - 62.5f * Mathf.Pow(maxHealthMultiplier, 2) * thisUnit.health) / (62.5f * Mathf.Pow(maxHealthMultiplier, 2))) / 10);
        // cost is already a whole multiple of 10, so the rounding only converts it to int.
        var intCost = (int)Mathf.Round(cost);
        healthCostText.text = "-" + intCost.ToString();

        currentHealthBar.sizeDelta = new Vector2(6.452287f * Mathf.Pow(maxHealthMultiplier * thisUnit.health, 0.4f), currentHealthBar.sizeDelta.y);
    }

    public void onChangeSpeed()
    {
        // Speed uses the same mapping, multiplied by 100 and shown with one decimal.
        var value = (100 * (maxSpeedMultiplier * 7.905694f * Mathf.Pow(thisUnit.speed, 0.5f) *
                    Manager.instance.getUnitInfo(thisUnit.type).scaledToActualSpeed +
                    Manager.instance.getUnitInfo(thisUnit.type).minSpeed));
        currentSpeedText.text = value.ToString("F1");

        // The per-step price for speed is 5 times the rounded-up tenth, so it is a multiple of 5.
        // At speed 0 with multiplier 1, the +15 step gives 225/62.5 = 3.6, a rounded-up tenth of
        // 1, and a price of 5. Health at the same point costs 10.
        var cost = 5 * Mathf.CeilToInt(Mathf.Abs((Mathf.Pow(maxSpeedMultiplier * 7.905694f * Mathf.Pow(thisUnit.speed, 0.5f), 2) + 30 * maxSpeedMultiplier * 7.905694f * Mathf.Pow(thisUnit.speed, 0.5f) + Mathf.Pow(15, 2) - 62.5f * Mathf.Pow(maxSpeedMultiplier, 2) * thisUnit.speed) / (62.5f * Mathf.Pow(maxSpeedMultiplier, 2))) / 10);
        var intCost = (int)Mathf.Round(cost);
        speedCostText.text = "-" + intCost.ToString();

        currentSpeedBar.sizeDelta = new Vector2(6.452287f * Mathf.Pow(maxSpeedMultiplier * thisUnit.speed, 0.4f), currentSpeedBar.sizeDelta.y);
    }

    public void onChangeDamage()
    {
        // Damage uses the same mapping with its own factor and floor, shown with one decimal.
        var value = maxDamageMultiplier * 7.905694f * Mathf.Pow(thisUnit.damage, 0.5f) *
                    Manager.instance.getUnitInfo(thisUnit.type).scaledToActualDamage +
                    Manager.instance.getUnitInfo(thisUnit.type).minDamage;
        currentDamageText.text = value.ToString("F1");

        var cost = 10 * Mathf.CeilToInt(Mathf.Abs((Mathf.Pow(maxDamageMultiplier * 7.905694f * Mathf.Pow(thisUnit.damage, 0.5f), 2) + 30 * maxDamageMultiplier * 7.905694f * Mathf.Pow(thisUnit.damage, 0.5f) + Mathf.Pow(15, 2) - 62.5f * Mathf.Pow(maxDamageMultiplier, 2) * thisUnit.damage) / (62.5f * Mathf.Pow(maxDamageMultiplier, 2))) / 10);
        var intCost = (int)Mathf.Round(cost);
        damageCostText.text = "-" + intCost.ToString();

        currentDamageBar.sizeDelta = new Vector2(6.452287f * Mathf.Pow(maxDamageMultiplier * thisUnit.damage, 0.4f), currentDamageBar.sizeDelta.y);
    }

    public void onChangeRange()
    {
        if (thisUnit.type == "archer" ||
            thisUnit.type == "catapult" ||
            thisUnit.type == "healer" ||
            thisUnit.type == "ballista" ||
            thisUnit.type == "mage")
        {
            // Range is shown as 20 times the mapped value, with one decimal.
            var value = 2 * 10f * (maxRangeMultiplier * 7.905694f * Mathf.Pow(thisUnit.range, 0.5f) *
                        Manager.instance.getUnitInfo(thisUnit.type).scaledToActualRange +
                        Manager.instance.getUnitInfo(thisUnit.type).minRange);
            currentRangeText.text = value.ToString("F1");

            var cost = 10 * Mathf.CeilToInt(Mathf.Abs((Mathf.Pow(maxRangeMultiplier * 7.905694f * Mathf.Pow(thisUnit.range, 0.5f), 2) + 30 * maxRangeMultiplier * 7.905694f * Mathf.Pow(thisUnit.range, 0.5f) + Mathf.Pow(15, 2) - 62.5f * Mathf.Pow(maxRangeMultiplier, 2) * thisUnit.range) / (62.5f * Mathf.Pow(maxRangeMultiplier, 2))) / 10);
            var intCost = (int)Mathf.Round(cost);
            rangeCostText.text = "-" + intCost.ToString();

            currentRangeBar.sizeDelta = new Vector2(6.452287f * Mathf.Pow(maxRangeMultiplier * thisUnit.range, 0.4f), currentRangeBar.sizeDelta.y);
        }
        else
        {
            // Types outside the ranged list still show their fixed range. They get no price and an
            // empty Current bar, while the Max bar keeps the width set in SetUpCanvas.
            var value = 2 * 10f * (maxRangeMultiplier * 7.905694f * Mathf.Pow(thisUnit.range, 0.5f) *
                        Manager.instance.getUnitInfo(thisUnit.type).scaledToActualRange +
                        Manager.instance.getUnitInfo(thisUnit.type).minRange);
            currentRangeText.text = value.ToString("F1");

            rangeCostText.text = "";

            currentRangeBar.sizeDelta = new Vector2(0, currentRangeBar.sizeDelta.y);
        }
    }

    /// <summary>
    /// Indices follow the same order as the label chain in SetUpCanvas. An unmatched type leaves
    /// typeIndex from the previous unit, so that unit's pool would be read and charged.
    /// </summary>
    void SortUnitIndex() // Get type index
    {
        if (thisUnit.type == "swordsman")
        {
            typeIndex = 0;
        }
        else if (thisUnit.type == "archer")
        {
            typeIndex = 1;
        }
        else if (thisUnit.type == "cavalry")
        {
            typeIndex = 2;
        }
        else if (thisUnit.type == "shakespeare")
        {
            typeIndex = 3;
        }
        else if (thisUnit.type == "worker")
        {
            typeIndex = 4;
        }
        else if (thisUnit.type == "catapult")
        {
            typeIndex = 5;
        }
        else if (thisUnit.type == "healer")
        {
            typeIndex = 6;
        }
        else if (thisUnit.type == "ram")
        {
            typeIndex = 7;
        }
        else if (thisUnit.type == "assassin")
        {
            typeIndex = 8;
        }
        else if (thisUnit.type == "ballista")
        {
            typeIndex = 9;
        }
        else if (thisUnit.type == "mage")
        {
            typeIndex = 10;
        }
        else if (thisUnit.type == "barrel")
        {
            typeIndex = 11;
        }
    }

    /// <summary>
    /// The swordsman clears the text. Types with two traits join them with three spaces. An
    /// unmatched type keeps the previous unit's text.
    /// </summary>
    void SortBonusText()
    {
        if (thisUnit.type == "swordsman")
        {
            bonusText.text = "";
        }
        else if (thisUnit.type == "archer")
        {
            bonusText.text = TranslationText.VSScoutsAndSpearmen();
        }
        else if (thisUnit.type == "cavalry")
        {
            bonusText.text = TranslationText.WhenChargingExceptAgainstSpearmen();
        }
        else if (thisUnit.type == "shakespeare")
        {
            bonusText.text = TranslationText.VSCavalry();
        }
        else if (thisUnit.type == "worker")
        {
            bonusText.text = TranslationText.VSArchersAndCatapults();
        }
        else if (thisUnit.type == "catapult")
        {
            bonusText.text = TranslationText.DealsSplashDamage() + "   " + TranslationText.CantAttackWhileMoving();
        }
        else if (thisUnit.type == "healer")
        {
            bonusText.text = TranslationText.HealsAllFriendlyUnitsInRange() + "   " + TranslationText.CantAttack();
        }
        else if (thisUnit.type == "ram")
        {
            bonusText.text = TranslationText.ABloodyTankItIs();
        }
        else if (thisUnit.type == "assassin")
        {
            bonusText.text = TranslationText.OnlyTakeDamageOncePerSecond();
        }
        else if (thisUnit.type == "ballista")
        {
            bonusText.text = TranslationText.ShootsThroughEnemies() + "   " + TranslationText.CantAttackWhileMoving();
        }
        else if (thisUnit.type == "mage")
        {
            bonusText.text = TranslationText.DealsSplashDamage() + "   " + TranslationText.SlowsEnemyMovement();
        }
        else if (thisUnit.type == "barrel")
        {
            bonusText.text = TranslationText.ItExplodesNoSurvivorsOnEitherSide();
        }
    }
}

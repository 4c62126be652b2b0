/*
 * Tracks a unit's health in both networked and offline play. takeDamage and healDamage change
 * currentHealth, which resizes the health bar, spawns floating numbers and can trigger death.
 * Online, only the server changes health; the SyncVar carries the value to clients, whose hook
 * redraws the bar, and ClientRpcs make every client spawn the same popups and run death. Offline,
 * each step calls its local twin and the hook directly. The assassin type gains a one-second
 * resistance window after each hit that lands.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;


public class UnitHealth : NetworkBehaviour {

    [SyncVar]
    public float maxHealth;

    [SyncVar(hook="onChangeHealth")]
    public float currentHealth;

    public RectTransform canvasParent;
    public RectTransform healthBar;
    public RectTransform redBar;
    public RectTransform damageText;
    public RectTransform healText;
    public RectTransform levelText;

    public UnitController unitController;

    [SyncVar]
    public bool isResistant;


	void Start () {
        // The full bar width grows sub-linearly with max health: maxHealth 100 gives 2000^0.54,
        // about 60.6. onChangeHealth scales the health bar against this same width.
        redBar.sizeDelta = new Vector2(Mathf.Pow(20 * maxHealth, 0.54f), redBar.sizeDelta.y);
        levelText.GetComponent<Text>().text = this.unitController.unitLevel.ToString();
        isResistant = false;
	}
	
	
	public void takeDamage (float damageAmount) {

        // Online, only the server applies damage; clients see the result through the synced field
        // and the ClientRpcs.
        if (!isServer && unitController.isOnlineMatch)
        {
            return;
        }

        // Assassins ignore any hit that lands while resistant and show the resisted popup instead.
        // A hit that does land opens a one-second window, which SetResistantFalse closes.
        if (unitController.unitType == "assassin")
        {
            if (isResistant)
            {
                if (unitController.isOnlineMatch)
                {
                    RpcBonusText(TranslationText.Resisted(), 0);
                }
                else
                {
                    BonusText(TranslationText.Resisted(), 0);
                }
                return;
            }
            else
            {
                isResistant = true;
                Invoke("SetResistantFalse", 1f);
            }
        }

        // HP bar UI actualización
        if (unitController.isOnlineMatch)
        {
            RpcDamageText(damageAmount);
        }
        else
        {
            DamageText(damageAmount);
        }

        // Health is not clamped at zero, so it can go negative; the death check below uses <= 0.
        currentHealth = currentHealth - damageAmount;

        // Offline no SyncVar hook fires, so the bar is redrawn by hand.
        if (!unitController.isOnlineMatch)
        {
            onChangeHealth(currentHealth);
        }

        if (currentHealth <= 0)
        {
            if (unitController.isOnlineMatch)
            {
                RpcDeath();
            }
            else
            {
                UnitDeath unitDeath = GetComponent<UnitDeath>();
                unitDeath.death();
            }
            // Once untagged, lookups by the old tag no longer find the dying unit.
            gameObject.tag = "Untagged";

            // Each death is counted on one side only. Online, the server counts units it has
            // authority over as local and all others as remote. Offline, a non-bot unit counts as
            // local and a bot unit as remote.
            if ((isServer && hasAuthority) || (!unitController.isOnlineMatch && !unitController.isBot))  // Solo se subtrahe en una vista (el servidor muestra por el local player).
            {
                GameState.instance.subtractLocalPlayerUnit();
            }
            else if ((isServer && !hasAuthority) || (!unitController.isOnlineMatch && unitController.isBot))  // Solo se subtrahe en una vista (el cliente muestra por el remote player).
            {
                GameState.instance.subtractRemotePlayerUnit();
            }
        }
    }

    public void healDamage (float healAmount) {

        if (!isServer && GetComponent<UnitController>().isOnlineMatch)
        {
            return;
        }

        // A heal that would reach or pass maxHealth just sets health to max and shows no popup;
        // only a partial heal shows its amount.
        if(currentHealth + healAmount >= maxHealth)
        {
            currentHealth = maxHealth;
        }
        else
        {
            currentHealth = currentHealth + healAmount;

            if (unitController.isOnlineMatch)
            {
                RpcHealText(healAmount);
            }
            else
            {
                HealText(healAmount);
            }
        }

        if (!unitController.isOnlineMatch)
        {
            onChangeHealth(currentHealth);
        }
    }


    void SetResistantFalse()
    {
        // Online, the reset goes out as a ClientRpc, so it runs on every client, the host
        // included.
        if (unitController.isOnlineMatch)
        {
            RpcSetResistantFalse();
        }
        else
        {
            isResistant = false;
        }
    }


    [ClientRpc]
    void RpcSetResistantFalse()
    {
        isResistant = false;
    }


    /// <summary>
    /// Works from the passed value, which shadows the field. With currentHealth 50 of maxHealth
    /// 100, the bar is half of about 60.6, so about 30.3 wide.
    /// </summary>
    public void onChangeHealth (float currentHealth) {
        healthBar.sizeDelta = new Vector2(currentHealth / maxHealth * Mathf.Pow(20 * maxHealth, 0.54f), healthBar.sizeDelta.y);
    }


    [ClientRpc]
    void RpcDeath()
    {
        UnitDeath unitDeath = GetComponent<UnitDeath>();
        unitDeath.death();
    }


    [ClientRpc]
    void RpcDamageText(float damageAmount)
    {
        // Spawns the popup under the canvas, shifted up to 0.05 sideways, then pushes it up with
        // force 120 and a random integer sideways force from -8 to 7.
        RectTransform rectTransform = Instantiate(damageText, canvasParent);
        rectTransform.position = new Vector3(canvasParent.transform.position.x + Random.Range(-0.05f, 0.05f), canvasParent.transform.position.y, canvasParent.transform.position.z);

        rectTransform.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-8, 8), 120, 0));

        // Popup size grows with the share of max health lost: 10 damage of 100 gives
        // 2,000,000^0.3, about 77.7, and a hit equal to max health gives about 155.
        rectTransform.sizeDelta = new Vector2(Mathf.Pow(20000000 * (damageAmount / maxHealth), 0.3f), Mathf.Pow(20000000 * (damageAmount / maxHealth), 0.3f));
        rectTransform.GetComponent<Text>().text = (Mathf.Round(damageAmount)).ToString();

        rectTransform.GetComponent<TextController>().WrapUpDamage();
    }


    void DamageText(float damageAmount)
    {
        // Offline copy of RpcDamageText, called directly when no network is running.
        RectTransform rectTransform = Instantiate(damageText, canvasParent);
        rectTransform.position = new Vector3(canvasParent.transform.position.x + Random.Range(-0.05f, 0.05f), canvasParent.transform.position.y, canvasParent.transform.position.z);

        rectTransform.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-8, 8), 120, 0));

        rectTransform.sizeDelta = new Vector2(Mathf.Pow(20000000 * (damageAmount / maxHealth), 0.3f), Mathf.Pow(20000000 * (damageAmount / maxHealth), 0.3f));
        rectTransform.GetComponent<Text>().text = (Mathf.Round(damageAmount)).ToString();

        rectTransform.GetComponent<TextController>().WrapUpDamage();
    }


    [ClientRpc]
    void RpcHealText(float healAmount)
    {
        // Same spawn, push and sizing as the damage popup, but with the heal prefab and a plus
        // sign.
        RectTransform rectTransform = Instantiate(healText, canvasParent);
        rectTransform.position = new Vector3(canvasParent.transform.position.x + Random.Range(-0.05f, 0.05f), canvasParent.transform.position.y, canvasParent.transform.position.z);

        rectTransform.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-8, 8), 120, 0));

        rectTransform.sizeDelta = new Vector2(Mathf.Pow(20000000 * (healAmount / maxHealth), 0.3f), Mathf.Pow(20000000 * (healAmount / maxHealth), 0.3f));
        rectTransform.GetComponent<Text>().text = ("+" + Mathf.Round(healAmount)).ToString();

        rectTransform.GetComponent<TextController>().WrapUpDamage();
    }


    void HealText(float healAmount)
    {
        // Offline copy of RpcHealText.
        RectTransform rectTransform = Instantiate(healText, canvasParent);
        rectTransform.position = new Vector3(canvasParent.transform.position.x + Random.Range(-0.05f, 0.05f), canvasParent.transform.position.y, canvasParent.transform.position.z);

        rectTransform.GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-8, 8), 120, 0));

        rectTransform.sizeDelta = new Vector2(Mathf.Pow(20000000 * (healAmount / maxHealth), 0.3f), Mathf.Pow(20000000 * (healAmount / maxHealth), 0.3f));
        rectTransform.GetComponent<Text>().text = ("+" + Mathf.Round(healAmount)).ToString();

        rectTransform.GetComponent<TextController>().WrapUpDamage();
    }


    [ClientRpc]
    public void RpcBonusText(string bonusString, int numberOfBonuses)
    {
        RectTransform rectTransform = Instantiate(damageText, canvasParent);
        rectTransform.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
        rectTransform.GetComponent<Text>().fontStyle = FontStyle.Normal;
        // Each higher bonus index lifts the popup 0.6 units, so several bonuses stack instead of
        // overlapping; the size stays fixed at 40 by 40.
        rectTransform.position = new Vector3(canvasParent.transform.position.x, canvasParent.transform.position.y + numberOfBonuses * 0.6f, canvasParent.transform.position.z);
        rectTransform.GetComponent<Rigidbody>().AddForce(0, 100, 0);
        rectTransform.sizeDelta = new Vector2(40f, 40f);

        rectTransform.GetComponent<Text>().text = bonusString;
        rectTransform.GetComponent<TextController>().WrapUpBonus();
    }


    // What UNet's build step generates for the ClientRpc: on the one-process host it runs the method.
    public void CallRpcBonusText(string bonusString, int numberOfBonuses)
    {
        RpcBonusText(bonusString, numberOfBonuses);
    }


    public void BonusText(string bonusString, int numberOfBonuses)
    {
        // Offline copy of RpcBonusText; takeDamage uses it for the resisted message when no
        // network is running.
        RectTransform rectTransform = Instantiate(damageText, canvasParent);
        rectTransform.GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
        rectTransform.position = new Vector3(canvasParent.transform.position.x, canvasParent.transform.position.y + numberOfBonuses * 0.6f, canvasParent.transform.position.z);
        rectTransform.GetComponent<Rigidbody>().AddForce(0, 100, 0);
        rectTransform.sizeDelta = new Vector2(40f, 40f);

        rectTransform.GetComponent<Text>().text = bonusString;
        rectTransform.GetComponent<TextController>().WrapUpBonus();
    }
}

/*
 * Defines two holders for unit attributes: TroopVariables fixes six integers when it is
 * constructed, and Troop is a networked component that keeps its attributes private and exposes
 * setters only for type and strength.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;

public class TroopVariables{
	public TroopVariables(int type, int attackSpeed, int speed, int maxHealth, int attackDamage, int range){ 
		this.type = type;
		this.attackSpeed = attackSpeed;
		this.speed = speed;
		this.maxHealth = maxHealth;
		this.attackDamage = attackDamage;
		this.range = range;
	}
	/// <summary>
	/// Protected properties can be read only from this class and its subclasses, so outside code
	/// cannot read them after construction.
	/// </summary>
	protected int type { get; set; }
	protected int attackSpeed { get; set; }
	protected int speed { get; set; }
	protected int maxHealth { get; set; }
	protected int attackDamage { get; set; }
	protected int range { get; set; }
}
public class Troop : NetworkBehaviour {
	//Manager for RTS
	public Manager gameManager;
	//Attributes
	private int type;
	private int strength;
	private int speed;
	private int maxHealth;
	private int attackSpeed;
	private int attackDamage;
	private int range;
	public void setType(int newType){
		this.type = newType;
	}
	public void setStrength(int newStrength){
		this.strength = newStrength;
	}
}

/*
 * A serializable record of one unit's stats, which Unity can show and save.
 */
using System;
using UnityEngine;


[System.Serializable]
public class Unit 
{ 
	public string name = string.Empty; 
	public int level;
	public string type = string.Empty; 
	public float health;
	public float speed; 
	public float modifiedSpeed;
	public float damage;
	public float range;
}

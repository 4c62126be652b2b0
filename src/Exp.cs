/*
 * Holds a used amount and a total as serializable floats.
 */
using UnityEngine;

[System.Serializable]
public class Exp
{
    public float used; 
    public float total;
    
}

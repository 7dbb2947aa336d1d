/*
 * Sets a roller's name, value and electricity cost on Awake, and runs its animation at triple
 * speed.
 */
using UnityEngine;

public class RollerClass : BaseItemClass
{
    void Awake()
    {
        MachineElectricityCost = 0.25f;
        GetComponent<Animator>().speed = 3;
        MachineName = "Roller";
        MachineDescription = "Used to move items around, one of the most used machines.";
        MachineValue = 15;
    }
}

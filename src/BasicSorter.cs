/*
 * Sets up a capacity machine holding ten items and releasing one every half second; with no
 * routing names set, each item exits right.
 */
using UnityEngine;

public class BasicSorter : BaseCapacityClass
{
    private void Awake()
    {
        MachineElectricityCost = 0.75f;
        MachineName = "Basic Sorter";
        MachineDescription = "Sorts all kinds of items by format and material";
        MachineValue = 150;
        MachineAnimator = GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 0.5f;
        MachineCapacity = 10;
    }
}

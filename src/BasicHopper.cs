/*
 * Sets up a capacity machine that holds one item and releases it every second. Each listed nugget
 * and ingot name goes out the top, and any other item exits to the right.
 */
using UnityEngine;

public class BasicHopper : BaseCapacityClass
{
    private void Awake()
    {
        MachineElectricityCost = 2.0f;
        MachineName = "Basic Hopper";
        MachineDescription = "Syphons an item off the line at a set interval";
        MachineValue = 200;
        MachineAnimator = GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 1f;
        MachineCapacity = 1;
        FlipHeader = 0;
        MachineOutTop.Add("nugget_dirt");
        MachineOutTop.Add("nugget_steel");
        MachineOutTop.Add("nugget_gold");
        MachineOutTop.Add("ingot_dirt");
        MachineOutTop.Add("ingot_steel");
        MachineOutTop.Add("ingot_gold");
        MachineOutTop.Add("ingot_Bronze");
        MachineOutTop.Add("nugget_bronze");
    }
}

/*
 * Configures a dirt grinder on Awake through inherited BaseMultiMachineClass fields. It lists dirt
 * nuggets as input and a steel nugget prefab as output, and runs with low electricity cost.
 */
using UnityEngine;

public class DirtGrinderClass : BaseMultiMachineClass
{
    void Awake()
    {
        this.MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 0.75f;
        MachineName = "Dirt Grinder";
        MachineDescription = "Pulverizes 4 dirt nuggets and extracts steel from the rubble.";
        MachineValue = 1500;
        // The dirt prefab is added four times, matching the four nuggets the description says are
        // ground per run.
        InputFilter.Add(Resources.Load("nugget_dirt") as GameObject);
        InputFilter.Add(Resources.Load("nugget_dirt") as GameObject);
        InputFilter.Add(Resources.Load("nugget_dirt") as GameObject);
        InputFilter.Add(Resources.Load("nugget_dirt") as GameObject);
        InternalCapacity = 10;
        RequireOneOfEachInput = true;
        OutputItems.Add(Resources.Load("nugget_steel") as GameObject);
        MachineAnimator = this.GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 2f;
    }
}

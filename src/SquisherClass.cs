/*
 * Configures the Squisher on Awake through inherited BaseMultiMachineClass fields. It lists a dirt
 * nugget, a bronze ingot and a steel ingot as inputs and blob_unknown as its output.
 */
using UnityEngine;

public class SquisherClass : BaseMultiMachineClass
{
    void Awake()
    {
        this.MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 2.0f;
        MachineName = "Squisher";
        MachineDescription = "Squashes a steel and bronze ingot with a dirt nugget to produce an unknown material";
        MachineValue = 35000;
        InputFilter.Add(Resources.Load("nugget_dirt") as GameObject);
        InputFilter.Add(Resources.Load("ingot_bronze") as GameObject);
        InputFilter.Add(Resources.Load("ingot_steel") as GameObject);
        InternalCapacity = 10;
        RequireOneOfEachInput = true;
        // This blob is the catalyst the Mesher consumes.
        OutputItems.Add(Resources.Load("blob_unknown") as GameObject);
        MachineAnimator = this.GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 2f;
    }
}

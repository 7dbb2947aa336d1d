/*
 * Configures a bronze packager machine on Awake, filling the fields and lists it inherits from
 * BaseMultiMachineClass. It takes bronze ingots as input and produces a bronze crate prefab loaded
 * from Resources.
 */
using UnityEngine;

public class BronzePackagerClass : BaseMultiMachineClass {
    public BronzePackagerClass() {
    }

    void Awake()
    {
        this.MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 5.0f;
        MachineName = "Bronze Packager";
        MachineDescription = "Packs 4 bronze ingots into a crate, packaged resources sell for 25% more";
        MachineValue = 16000;
        // The same ingot prefab is added four times, matching the four ingots each crate takes.
        InputFilter.Add(Resources.Load("ingot_Bronze") as GameObject);
        InputFilter.Add(Resources.Load("ingot_Bronze") as GameObject);
        InputFilter.Add(Resources.Load("ingot_Bronze") as GameObject);
        InputFilter.Add(Resources.Load("ingot_Bronze") as GameObject);
        InternalCapacity = 10;
        RequireOneOfEachInput = true;
        OutputItems.Add(Resources.Load("package_Bronze") as GameObject);
        MachineAnimator = this.GetComponent<Animator>();
        // The animation starts frozen at speed zero.
        MachineAnimator.speed = 0;
        MachineRate = 1f;
    }
}

/*
 * Configures a gold packager on Awake through inherited BaseMultiMachineClass fields. It lists
 * gold ingots as input and a gold crate prefab as output.
 */
using UnityEngine;

public class GoldPackagerClass : BaseMultiMachineClass
{
    // Use this for initialization
    void Awake()
    {
        this.MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 5.0f;
        MachineName = "Gold Packager";
        MachineDescription = "Packs 4 gold ingots into a crate, packaged resources sell for 25% more";
        MachineValue = 8000;
        // Four identical entries match the four ingots packed per crate. For example, 4 × 65 = 260
        // in ingots becomes a 325-value crate.
        InputFilter.Add(Resources.Load("ingot_gold") as GameObject);
        InputFilter.Add(Resources.Load("ingot_gold") as GameObject);
        InputFilter.Add(Resources.Load("ingot_gold") as GameObject);
        InputFilter.Add(Resources.Load("ingot_gold") as GameObject);
        InternalCapacity = 10;
        RequireOneOfEachInput = true;
        OutputItems.Add(Resources.Load("package_Gold") as GameObject);
        MachineAnimator = this.GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 2f;
    }

}

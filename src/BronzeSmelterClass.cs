/*
 * Configures a bronze smelter on Awake through inherited BaseMultiMachineClass fields. It loads
 * one gold-ingot prefab and one steel-ingot prefab as its inputs and a bronze nugget prefab as its
 * output.
 */
using UnityEngine;

public class BronzeSmelterClass : BaseMultiMachineClass {
	public BronzeSmelterClass() {
	}

    void Awake()
    {
        this.MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 2.0f;
        MachineName = "Bronze Smelter";
        MachineDescription = "Mixes gold and steel ingots to produce bronze.";
        MachineValue = 7200;
        // Two different prefabs are listed, one for each of the two materials being mixed.
        InputFilter.Add(Resources.Load("ingot_gold") as GameObject);
        InputFilter.Add(Resources.Load("ingot_steel") as GameObject);
        InternalCapacity = 10;
        RequireOneOfEachInput = true;
        OutputItems.Add(Resources.Load("nugget_bronze") as GameObject);
        MachineAnimator = this.GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 2f;
    }
}

/*
 * Configures a Mesher on Awake through BaseConverterClass fields. It names the blob_unknown
 * resource as its catalyst, ingots as its input type and conductors as its output type.
 */
using UnityEngine;

public class MesherClass : BaseConverterClass
{
    void Awake()
    {
        this.MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 2.0f;
        MachineName = "Mesher";
        MachineDescription = "Meshes unknown material with Ingots, producing conductors of the same material.";
        MachineValue = 40000;
        MachineCapacity = 10;
        // The catalyst is the same blob_unknown prefab that the Squisher produces.
        MachineCatalyst = "blob_unknown";
        InputType = BaseResouceClass.ResourceTypes.INGOT;
        OutputType = BaseResouceClass.ResourceTypes.CONDUCTOR;
        MachineAnimator = this.GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 2;
    }
}

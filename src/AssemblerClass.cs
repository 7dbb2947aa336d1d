/*
 * Sets up a converter that turns plate resources into superconductor output, every 2 seconds,
 * using up one item whose name contains "cond" per item made.
 */
using UnityEngine;

public class AssemblerClass : BaseConverterClass
{
    private void Awake()
    {
        MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 2.0f;
        MachineName = "Assembler";
        MachineDescription = "Combines plates and conductors to produce superconductors.";
        MachineValue = 100000;
        MachineCapacity = 10;
        MachineCatalyst = "cond";
        InputType = BaseResouceClass.ResourceTypes.PLATE;
        OutputType = BaseResouceClass.ResourceTypes.SUPER;
        MachineAnimator = GetComponent<Animator>();
        // The animator stays frozen until the inherited Process coroutine sets its speed to 1.
        MachineAnimator.speed = 0;
        MachineRate = 2f;
    }
}

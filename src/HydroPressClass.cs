using UnityEngine;

/// <summary>
/// Sets up a converter that turns nuggets into plates of the same material every 3 seconds, holding
/// up to ten and needing no catalyst; the base class refuses names containing "dirt".
/// </summary>
public class HydroPressClass : BaseConverterClass
{
    private void Awake()
    {
        MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 1.0f;
        MachineName = "HydroPress";
        MachineDescription = "Presses a metal and dirt nugget together into plates, plates are slightly more valuable.";
        MachineValue = 500;
        MachineCapacity = 10;
        MachineCatalyst = null;
        InputType = BaseResouceClass.ResourceTypes.NUGGET;
        OutputType = BaseResouceClass.ResourceTypes.PLATE;
        MachineAnimator = GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 3f;
    }
}

using UnityEngine;

/// <summary>
/// Sets the funnel's shop data in Awake; it has no processing behaviour of its own.
/// </summary>
public class FunnelBaseClass : BaseItemClass
{
    private void Awake()
    {
        MachineElectricityCost = 1.0f;
        MachineName = "Funnel";
        MachineDescription = "Big, clunky and inefficient, the funnel is good at what it does, but there are almost always better ways.";
        MachineValue = 150;
    }
}

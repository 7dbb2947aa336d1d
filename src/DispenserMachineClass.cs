using UnityEngine;

/// <summary>
/// Sets up a dispenser that stores up to ten gold and steel ingots. Once one of each is stored, it
/// uses both up and spawns one steel and one gold ingot, raised by the 0.5 output offset.
/// </summary>
public class DispenserMachineClass : BaseMultiMachineClass
{
    private void Awake()
    {
        MachineOutputOffset = new Vector2(1,0.5f);
        MachineOffset = new Vector2(0.5f, 0.5f);

        MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 10.0f;
        MachineName = "Dispenser";
        MachineDescription = "Picks select items off the line and dispenses a set of them once one of each is in it's inventory. Excelent for providing the right types of items to advancedmachines like the Squisher(lvl50).";
        MachineValue = 10000;
        // The filter holds the Resources assets so that OnTriggerEnter2D can compare them by
        // reference.
        InputFilter.Add((GameObject)Resources.Load("ingot_gold"));
        InputFilter.Add((GameObject)Resources.Load("ingot_steel"));
        InternalCapacity = 10;
        RequireOneOfEachInput = true;


        OutputItems.Add((GameObject)Resources.Load("ingot_steel"));
        OutputItems.Add((GameObject)Resources.Load("ingot_gold"));

        MachineAnimator = GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 2f;
    }
}

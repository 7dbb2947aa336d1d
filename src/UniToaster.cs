/*
 * Configures the bronze toaster on Awake to turn bronze nuggets into bronze ingots. Input and
 * output are named as resource strings for the inherited BaseToasterClass.
 */
using UnityEngine;

public class UniToaster : BaseToasterClass
{
    void Awake ()
    {
        this.MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 1.0f;
        MachineName = "Bronze Toaster";
        MachineDescription = "Melts down bronze nuggets turns them into ingots of the same material";
        MachineValue = 4000;
        MachineInput = "nugget_bronze";
        MachineOutput = "ingot_Bronze";
        MachineAnimator = this.GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 5;
    }
}

/*
 * Configures a toaster on Awake that names gold nuggets as its input resource and gold ingots as
 * its output. The resource names are given as strings for the inherited BaseToasterClass to use.
 */
using UnityEngine;

public class GoldToaster : BaseToasterClass
{
    void Awake ()
    {
        this.MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 0.75f;
        MachineName = "Golden Toaster";
        MachineDescription = "Melts down gold nuggets turns them into gold ingots";
        MachineValue = 1200;
        MachineInput = "nugget_gold";
        MachineOutput = "ingot_gold";
        MachineAnimator = this.GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 5;
    }
}

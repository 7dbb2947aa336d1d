/*
 * Configures the basic toaster on Awake to turn steel nuggets into steel ingots. Input and output
 * are named as resource strings for the inherited BaseToasterClass, and the class is marked
 * Serializable.
 */
using System;
using UnityEngine;

[Serializable]
public class GreyToaster : BaseToasterClass
{
    void Awake()
    {
        this.MachineSFX = GetComponent<AudioSource>();
        MachineElectricityCost = 0.5f;
        MachineName = "Basic Toaster";
        MachineDescription = "Melts down steel nuggets and turns them into steel ingots.";
        MachineValue = 2000;
        MachineInput = "nugget_steel";
        MachineOutput = "ingot_steel";
        MachineAnimator = this.GetComponent<Animator>();
        MachineAnimator.speed = 0;
        MachineRate = 5;
    }
}

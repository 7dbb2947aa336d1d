/*
 * Sets up the first delivery bay: eight passes per delivery over a table where steel nuggets
 * almost always appear and dirt nuggets, gold nuggets and steel ingots appear with falling
 * chances, then starts spawning.
 */
using System.Collections.Generic;
using UnityEngine;

public class FirstInput : BaseInputClass
{

    
    void Start()
    {
        MachineName = "Delivery Bay A";
        MachineDescription = "Resources arrive via trucks to this bay.";
        MachineRate = 1f;
        MachineQuantity = 8;

        machineAudio = GetComponent<AudioSource>();

        MachineAnimator = GetComponent<Animator>();

        MachineOutput = new Dictionary<string, float>();
        MachineOutput.Add("nugget_steel", 1.00f);
        MachineOutput.Add("nugget_dirt", 0.50f);
        MachineOutput.Add("nugget_gold", 0.30f);
        MachineOutput.Add("ingot_steel", 0.10f);

        MachineAnimator.speed = 0;

        StartCoroutine("InputResourceSpawnRoutine");
    }

    

  
}

/*
 * Configures delivery bay B on Awake. It fills the inherited MachineOutput map with resource
 * prefab names paired with float values, then starts the inherited InputResourceSpawnRoutine
 * coroutine by name to begin producing them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class SecondInput : BaseInputClass {
	// Use this for initialization
	void Awake () {
        MachineName = "Delivery Bay B";
        MachineDescription = "Resources arrive from our gold mines in this bay.";
        MachineRate = 1.0f;
        MachineValue = 30000;
        MachineQuantity = 4;
        machineAudio = GetComponent<AudioSource>();
        MachineAnimator = GetComponent<Animator>();
        // A new map is created here, and Dictionary.Add throws on duplicate keys, so each resource
        // name must appear only once.
        MachineOutput = new Dictionary<String, float>();
        MachineOutput.Add("nugget_dirt", 0.1f);
        MachineOutput.Add("nugget_bronze", 0.5f);
        MachineOutput.Add("nugget_gold", 0.5f);
        MachineOutput.Add("ingot_gold", 0.1f);
        MachineAnimator.speed = 0;
        StartCoroutine("InputResourceSpawnRoutine");

    }
}

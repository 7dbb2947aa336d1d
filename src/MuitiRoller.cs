/*
 * A roller that periodically redirects its 2D area effector. Once a second it picks one of three
 * force angles at random, pushing objects on it in varying directions.
 */
using UnityEngine;
using System.Collections;

public class MuitiRoller : BaseItemClass
{
    private AreaEffector2D machineAreaEffector;

    void Awake()
    {
        MachineElectricityCost = 0.5f;
        MachineName = "MultiRoller";
        MachineDescription = "Sends input objects in random directions, good for distributing lage loads.";
        MachineValue = 125;
        // The effector is cached here because the coroutine changes its force angle repeatedly.
        machineAreaEffector = GetComponent<AreaEffector2D>();

    }

    void Start()
    {
        // Started by name, so the loop runs for as long as the coroutine is allowed to continue.
        StartCoroutine("Switch");
    }

    IEnumerator Switch()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            // Integer Random.Range excludes the upper bound, so this gives 0, 1 or 2, each with
            // one-in-three odds. These map to angles 270, 0 and 90; 180 is never chosen.
            int randomizer = UnityEngine.Random.Range(0, 3);
            switch (randomizer)
            {
                case 0:
                    machineAreaEffector.forceAngle = 270;
                    break;
                case 1:
                    machineAreaEffector.forceAngle = 0;
                    break;
                default:
                    machineAreaEffector.forceAngle = 90;
                    break;

            }
        }
    }
}

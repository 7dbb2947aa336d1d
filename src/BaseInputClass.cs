/*
 * Spawns resources at a delivery point in an endless coroutine. After a random wait it animates,
 * then makes MachineQuantity passes over the MachineOutput table, spawning each named prefab with
 * its listed chance. A subclass must set MachineOutput, MachineQuantity, machineAudio and
 * MachineAnimator before starting InputResourceSpawnRoutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseInputClass : BaseItemClass
{
    private Dictionary<string, float> machineOuput;
    public AudioSource machineAudio { get; set; }
    private IEnumerator InputResourceSpawnRoutine()
    {
        while (true)
        {
            
            // The wait lies between 1 and MachineQuantity seconds; FirstInput's 8 gives 1 to 8
            // seconds.
            yield return new WaitForSeconds(Random.Range(1f, machineQuantity));

            machineAnimator.speed = 1;
            yield return new WaitForSeconds(0.9f);
            machineAnimator.speed = 0;

            for (int spawnCount = 0; spawnCount < machineQuantity; spawnCount++)
            {
                foreach (string element in machineOuput.Keys)
                {
                    // Random.value falls in 0 to 1, so a weight of 1.00 spawns on almost every
                    // pass and 0.30 on about three passes in ten.
                    if ((Random.value) < MachineOutput[element])
                    {
                        Vector3 spawnLocation = gameObject.transform.position + gameObject.transform.right * 0.8f + gameObject.transform.up * Random.Range(-0.3f, 0.3f);
                        Instantiate(Resources.Load(element), spawnLocation, gameObject.transform.rotation);
                        machineAudio.Play();
                    }
                    // The 0.1 second gap follows each key whether or not anything spawned.
                    yield return new WaitForSeconds(0.1f);
                }
            }
            machineAnimator.speed = 1;
            yield return new WaitForSeconds(0.6f);
            machineAnimator.speed = 0;
            MachineAnimator.Rebind();

        }
    }

    public Dictionary<string, float> MachineOutput { get => machineOuput; set => machineOuput = value; }

    private int machineQuantity;
    public int MachineQuantity { get => machineQuantity; set => machineQuantity = value; }

    private Animator machineAnimator;
    public Animator MachineAnimator { get => machineAnimator; set => machineAnimator = value; }
}

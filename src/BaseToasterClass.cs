/*
 * Replaces each item whose name contains MachineInput with one MachineOutput prefab, every
 * MachineRate seconds. Items that touch the trigger wait as live objects in a queue, leave it if
 * they move off, and are destroyed only when Process reaches them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BaseToasterClass : BaseMachineClass
{
    private List<GameObject> machineQueue = new List<GameObject>();
    private bool running;


    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name.Contains(MachineInput))
        {
            machineQueue.Add(collision.gameObject);
            if (!running)
            {
                StartCoroutine("Process");
                running = true;
            }
        }
    }

    public void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.name.Contains(MachineInput))
        {
            machineQueue.Remove(collision.gameObject);
        }
        
    }

    IEnumerator Process()
    {

        MachineAnimator.speed = 1;

        while (machineQueue.Count > 0)
        {
            yield return new WaitForSeconds(MachineRate);

            // The item may have left the trigger during the wait, so the queue is checked again;
            // the sound plays either way.
            if (machineQueue.Count>0)
            {
                Destroy(machineQueue[0]);

                Vector3 spawnLocation = transform.position + transform.right * 0.4f + transform.up * Random.Range(-0.3f, 0.3f);


                Instantiate(Resources.Load(MachineOutput), spawnLocation, transform.rotation);
            }

            MachineSFX.Play();
        }
        MachineAnimator.speed = 0;
        MachineAnimator.Rebind();
        running = false;
    }
}

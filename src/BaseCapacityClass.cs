/*
 * Buffers items that touch the trigger and re-emits them one at a time, choosing the exit side by
 * prefab name. Items are stored by name up to capacity and destroyed. Extra items wait as live
 * objects in a queue until they leave the trigger. One Process coroutine, guarded by running,
 * moves queued items into the inventory and spawns one item per MachineRate seconds until both
 * lists are empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseCapacityClass : BaseMachineClass
{

    [SerializeField]
    private int machineCapacity;

    //sorters
    [SerializeField]
    private List<string> machineOutTop = new List<string>();

    [SerializeField]
    private List<string> machineOutBottom = new List<string>();


    private int flipHeader;
    


    private List<GameObject> machineQueue = new List<GameObject>();

    private List<string> machineInventory = new List<string>();

    private bool running;


    public int MachineCapacity { get => machineCapacity; set => machineCapacity = value; }
    public List<string> MachineOutTop { get => machineOutTop; set => machineOutTop = value; }
    public List<string> MachineOutBottom { get => machineOutBottom; set => machineOutBottom = value; }
    public int FlipHeader { get => flipHeader; set => flipHeader = value; }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (machineInventory.Count < machineCapacity)
        {
            machineInventory.Add(collision.gameObject.name.Split('(')[0]);// 0th element of the string .. 1st would be (clone)
            Destroy(collision.gameObject);
            
        }
        else
        {
            // Past capacity the object stays in the world, and OnTriggerExit2D drops it from the
            // queue if it drifts away.
            machineQueue.Add(collision.gameObject);
        }

        // The flag stops a second coroutine from working on the same lists.
        if (!running)
        {
            StartCoroutine("Process");
            running = true;
        }
    }


    public void OnTriggerExit2D(Collider2D collision)
    {
        machineQueue.Remove(collision.gameObject);
    }




    IEnumerator Process()
    {
        
        
        MachineAnimator.speed = 1;

        while (machineQueue.Count > 0 || machineInventory.Count > 0)
        {
            // At most one queued item moves into the inventory per cycle, so the queue drains at
            // the output rate.
            if (machineInventory.Count < machineCapacity && machineQueue.Count>0)
            {
                machineInventory.Add(machineQueue[0].name.Split('(')[0].Trim());// 0th element of the string .. 1st would be (clone)
                Destroy(machineQueue[0]);
                
            }

            yield return new WaitForSeconds(MachineRate);

            Vector3 spawnLocation;
            Vector3 nudge;

            // Example: BasicHopper lists nugget_steel here, so that item spawns 0.6 units along
            // transform.up and is pushed upward.
            if (machineOutTop.Contains(machineInventory[0].Trim()))
            {
                spawnLocation = transform.position + transform.up * 0.6f + transform.right * Random.Range(-0.1f, 0.1f);
                nudge = transform.up;
            }
            else if (machineOutBottom.Contains(machineInventory[0].Trim()))
            {
                spawnLocation = transform.position + transform.up * -0.6f + transform.right * Random.Range(-0.1f, 0.1f);
                nudge = -transform.up;
            }
            else
            {
                spawnLocation = transform.position + transform.right * 0.6f + transform.up * Random.Range(-0.1f, 0.1f);
                nudge = transform.right;
            }


            // The stored name must match a prefab in a Resources folder; the spawned item is
            // pushed with a force of 70 along the exit direction.
            GameObject item = (GameObject)Instantiate(Resources.Load(machineInventory[0].Trim()), spawnLocation, transform.rotation);
            item.GetComponent<Rigidbody2D>().AddForce(nudge * 70);
            machineInventory.RemoveAt(0);

        }
        MachineAnimator.speed = 0;
        MachineAnimator.Rebind();
        running = false;

    }
}

/*
 * Turns resources of InputType into OutputType while keeping the material. Matching items are
 * stored by material name up to capacity and destroyed, or else queued as live objects. Items
 * whose name contains MachineCatalyst are destroyed and counted. Process starts only while running
 * is false. It emits one output per MachineRate seconds while stored items exist and either a
 * catalyst is counted or none is required.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseConverterClass : BaseMachineClass
{

    [SerializeField]
    private int machineCapacity;

    private List<GameObject> machineQueue = new List<GameObject>();

    private List<string> machineInventory = new List<string>();

    /// <summary>
    /// Catalysts absorbed but not yet used; each spawned output takes one.
    /// </summary>
    private int catalystQueue;

    public bool running = false;


    public int MachineCapacity { get => machineCapacity; set => machineCapacity = value; }
    public string MachineCatalyst { get; set; }

    public BaseResouceClass.ResourceTypes InputType { get; set; }
    public BaseResouceClass.ResourceTypes OutputType { get; set; }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        // Names containing "dirt" are refused even when their type matches InputType.
        if (collision.GetComponent<BaseResouceClass>().ResourceType ==InputType && !collision.name.Contains("dirt"))
        {

            if (machineInventory.Count < machineCapacity)
            {
                // Only the material is kept, e.g. "STEEL"; Process builds the output prefab name
                // from it.
                machineInventory.Add(collision.GetComponent<BaseResouceClass>().ResourceMaterial.ToString());
                Destroy(collision.gameObject);
            }
            else
            {
                machineQueue.Add(collision.gameObject);
            }

            if (!running)
            {
                running = true;
                StartCoroutine("Process");
            }
        }

        else if (MachineCatalyst != null && collision.name.Contains(MachineCatalyst))
        {
            Destroy(collision.gameObject);
            catalystQueue++;
            if (!running)
            {
                running = true;
                StartCoroutine("Process");
            }
        }

    }


    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.GetComponent<BaseResouceClass>().ResourceType == InputType && !collision.name.Contains("dirt"))
        {
            machineQueue.Remove(collision.gameObject);
        }
    }


  

    IEnumerator Process()
    {
        MachineAnimator.speed = 1;

        

        // The loop runs while queued items still fit into the inventory, or while stored items can
        // be converted. If items are stored but there is no catalyst and nothing can enter, it
        // stops until the next trigger restarts it.
        while ((machineQueue.Count > 0 && machineCapacity > machineInventory.Count) || (machineInventory.Count > 0 && (catalystQueue>0 || MachineCatalyst == null)) )
        {


            if (machineInventory.Count < machineCapacity && machineQueue.Count > 0)
            {
                machineInventory.Add(machineQueue[0].GetComponent<BaseResouceClass>().ResourceMaterial.ToString());
                Destroy(machineQueue[0]);
                
            }

            yield return new WaitForSeconds(MachineRate);
            Vector3 spawnLocation = transform.position + transform.right * 0.6f + transform.up * Random.Range(-0.1f, 0.1f);
            Vector3 nudge = transform.right;

            
            // Example: OutputType PLATE with a stored "STEEL" loads the prefab "PLATE_STEEL".
            string spawnObject = OutputType.ToString() + "_" + machineInventory[0];


            // Without a catalyst the cycle only waits, and the stored item stays at the head of
            // the inventory.
            if (catalystQueue >0 || MachineCatalyst == null)
            {
                GameObject spawnedObj = (GameObject)Instantiate(Resources.Load(spawnObject), spawnLocation, transform.rotation);
                spawnedObj.GetComponent<Rigidbody2D>().AddForce(nudge * 70);
                machineInventory.RemoveAt(0);
                catalystQueue--;

            }

            
        }
        MachineAnimator.speed = 0;
        MachineAnimator.Rebind();
        running = false;
    }
}

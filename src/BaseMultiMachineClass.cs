/*
 * Collects items whose prefab is in InputFilter into an internal list of names. Each Process pass
 * consumes either one of each filtered prefab (when RequireOneOfEachInput is set) or the oldest
 * entry, then after one second spawns every prefab in OutputItems. Items that are not taken in
 * wait in machineQueue until they leave the trigger. After each pass, queued items are pulled in
 * up to InternalCapacity. Process then starts again if either list changed size; otherwise it
 * stops the animation and clears running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseMultiMachineClass : BaseMachineClass
{
    private string colliderName;

    private GameObject colliderPrefab;

    private List<GameObject> inputFilter = new List<GameObject>();

    private List<GameObject> outputItems = new List<GameObject>();

    private List<GameObject> machineQueue = new List<GameObject>();


   
    [SerializeField]
    private List<string> machineInternalQueue = new List<string>();


    [SerializeField]
    private bool allowIntake = true;

    private bool running;

    private bool allowProduction;

    private Vector2 machineOutputOffset = new Vector2(0, 0);



    public List<GameObject> InputFilter { get => inputFilter; set => inputFilter = value; }
    public List<GameObject> OutputItems { get => outputItems; set => outputItems = value; }
    public Vector2 MachineOutputOffset { get => machineOutputOffset; set => machineOutputOffset = value; }

    public bool RequireOneOfEachInput { get; set; }

    public int InternalCapacity { get; set; }


    public void OnTriggerEnter2D(Collider2D collision)
    {
        colliderName = collision.gameObject.name.Split('(')[0];
        // The object matches only if InputFilter holds the same asset that Resources.Load returns
        // for its name.
        colliderPrefab = (GameObject)Resources.Load(colliderName.Trim());

        if (inputFilter.Contains(colliderPrefab))
        {
            // An item is taken when there is room, or when no item of that name is stored yet, so
            // a new kind gets in even at capacity.
            if (InternalCapacity > machineInternalQueue.Count|| !machineInternalQueue.Contains(colliderName.Trim()))
            {
                machineInternalQueue.Add(colliderName.Trim());
                Destroy(collision.gameObject);
            }
            else
            {
                machineQueue.Add(collision.gameObject);
            }
        
        
            if(!running)
            {
                StartCoroutine("Process");
                running = true;
            }
        }
    }


    public void OnTriggerExit2D(Collider2D collision)
    {
        if (machineQueue.Contains(collision.gameObject))
        {
            machineQueue.Remove(collision.gameObject);
        }
    }


    IEnumerator Process()
    {
        MachineAnimator.speed = 1;

        // Sizes before this pass; comparing them at the end decides whether to run another pass.
        int internalQueueCount = machineInternalQueue.Count;
        int externalQueueCount = machineQueue.Count;


        allowIntake = false;

        if (machineInternalQueue.Count >0)
        {
            allowProduction = true;
           
            if (RequireOneOfEachInput)
            {
                // Example: with the Dispenser's gold and steel ingot filter, a store of two gold
                // ingots has enough entries but no steel, so nothing is used up or made.
                if (machineInternalQueue.Count < inputFilter.Count)
                {
                    //not enough units to match the input filter
                    allowProduction = false;
                }
                else
                {
                    //enough units to match the input filter
                    foreach (var input_filter in inputFilter)
                    {
                        if(!machineInternalQueue.Contains(input_filter.name.Trim()))
                        {
                            allowProduction = false;
                            break;
                        }
                    }

                }

                if(allowProduction)
                {
                    foreach (var input_filter in inputFilter)
                    {
                        // Remove takes the first matching name, so exactly one of each filtered
                        // kind is used up.
                        machineInternalQueue.Remove(input_filter.name);
                    }
                }

            }
            else
            {
                // Without the one-of-each rule, every pass uses up the oldest entry and produces
                // output.
                machineInternalQueue.RemoveAt(0);
            }


            yield return new WaitForSeconds(1);

            if (allowProduction)
            {
                //ready to produce based on input values
                foreach (var item in outputItems)
                {
                    // MachineOutputOffset.y moves the spawn point along transform.up; its x is not
                    // read here.
                    Vector3 spawnLocation = transform.position + transform.right * 0.4f + transform.up * (Random.Range(-0.3f, 0.3f) + MachineOutputOffset.y);
                    Instantiate(item, spawnLocation, transform.rotation);
                    MachineSFX.Play();

                }
            
            
            }
           
          



        }

        //re open the machine for intake
        allowIntake = true;

        // Queued items are moved in only up to InternalCapacity and are taken off the queue, so no
        // later pass counts them twice.
        while (((machineInternalQueue.Count < InternalCapacity )&& machineQueue.Count >0))
        {
            machineInternalQueue.Add(machineQueue[0].name.Split('(')[0].Trim());// 0th element of the string .. 1st would be (clone)
            Destroy(machineQueue[0]);
            machineQueue.RemoveAt(0);
        
        }


       // Another coroutine is started instead of looping, and running stays true through the whole
       // chain. A pass that uses up nothing and moves nothing ends it.
       if((internalQueueCount != machineInternalQueue.Count) || (externalQueueCount !=machineQueue.Count) )
        {
            StartCoroutine("Process");
        }
        else
        {
            MachineAnimator.speed = 0;
            MachineAnimator.Rebind();
            running = false;
        }
         
    }
}

/*
 * Counts two kinds of incoming items by name and destroys each one counted. While at least two of
 * the first kind and one of the second are held, it spawns two obj_out copies every 2 seconds,
 * using up two and one. obj_input, obj_input2 and obj_out must be assigned in the Inspector.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BasicSmelter : BaseItemClass
{

    public GameObject obj_input;
    public GameObject obj_input2;

    public GameObject obj_out;
    
    private int units1;
    private int units2;
    private int cap;
    
    private Animator this_anim;
    private string str_filter;
    private bool running;
   
    private void Awake()
    {
        MachineElectricityCost = 0.75f;
        MachineName = "Basic Smelter";
        MachineDescription = "Accepts silver ingots and dirt nuggets to produces gold ingots";
        MachineValue = 10;
    }

    void Start()
    {
        this_anim = GetComponent<Animator>();
        StartCoroutine("Processing");
        this_anim.speed = 0;
        // The checks use <=, so each count can reach cap plus one, that is 5.
        cap = 4; // capacity...
        running = false;
        units1 = 0;
        units2 = 0;
    }

 
    private void OnTriggerEnter2D(Collider2D col)
    {
        
        // An item whose name contains both input names is counted for both.
        if (col.gameObject.name.Contains(obj_input.name) && units1 <=cap)
        {
            units1++;
            Destroy(col.gameObject);
        }
        if (col.gameObject.name.Contains(obj_input2.name) && units2 <= cap)
        {
            
            units2++;
            Destroy(col.gameObject);
        }
        // Example: units1 of 3 and units2 of 1 run one cycle, leaving 1 and 0.
        if(units1 >1 && units2 >0 && !running)
        {
           StartCoroutine("Processing");
            running = true;
        }
    }

    IEnumerator Processing()
    {
        this_anim.speed = 1;

        while (units1 >1 && units2>0)
        {
            yield return new WaitForSeconds(2);


            Instantiate(obj_out, transform.position + transform.right * 0.5f, transform.rotation);
            Instantiate(obj_out, transform.position + transform.right * 0.65f, transform.rotation);


            units1 = units1 - 2;
            units2--;

        }

        running = false;
       
            this_anim.speed = 0;
            this_anim.Rebind();
        
    }


}

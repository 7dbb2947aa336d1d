/*
 * Describes a resource by value, type and material, and gives each instance a lifetime. On Start
 * it adds one to GameManager.initialValue. After 45 seconds it plays the sound on the object named
 * UI and swaps to the ResourcePop sprite. A tenth of a second later it is destroyed and counted in
 * GameManager.waste.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class BaseResouceClass : MonoBehaviour
{
    public enum ResourceMaterials
    {
        DIRT,
        STEEL,
        GOLD,
        BRONZE,
        UNKNOWN
    };

    public enum ResourceTypes
    {
        INGOT,
        NUGGET,
        PACKAGE,
        CONDUCTOR,
        PLATE,
        SUPER,
        BLOB
    };

    

    private int resourceValue;
    private ResourceTypes resourceType;
    private ResourceMaterials resourceMaterial;
    public void Start()
    {
        StartCoroutine("LifeTime");
    }

    public int ResourceValue { get => resourceValue; set => resourceValue = value; }
    public ResourceTypes ResourceType { get => resourceType; set => resourceType = value; }
    public ResourceMaterials ResourceMaterial { get => resourceMaterial; set => resourceMaterial = value; }

    IEnumerator LifeTime()
    {
        GameManager.initialValue++;

        yield return new WaitForSeconds(45);
        GameObject.Find("UI").GetComponent<AudioSource>().Play();
        GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("ResourcePop");
        yield return new WaitForSeconds(0.1f);
        Destroy(gameObject);
        GameManager.waste++;
        

    }
}

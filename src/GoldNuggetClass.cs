/*
 * Sets the gold nugget's sale value to 12, along with its type and material, on Awake.
 */
using UnityEngine;

public class GoldNuggetClass : BaseResouceClass
{
    void Awake()
    {
        ResourceValue = 12;
        ResourceType = BaseResouceClass.ResourceTypes.NUGGET;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.GOLD;
    }
}

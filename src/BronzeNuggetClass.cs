/*
 * Sets the bronze nugget's sale value to 16, along with its type and material, on Awake.
 */
using UnityEngine;

public class BronzeNuggetClass : BaseResouceClass
{
    void Awake()
    {
        ResourceValue = 16;
        ResourceType = BaseResouceClass.ResourceTypes.NUGGET;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.BRONZE;
    }
}

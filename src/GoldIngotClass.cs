/*
 * Sets the gold ingot's sale value to 65, along with its type and material, on Awake.
 */
using UnityEngine;

public class GoldIngotClass : BaseResouceClass
{
    void Awake()
    {
        ResourceValue = 65;
        ResourceType = BaseResouceClass.ResourceTypes.INGOT;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.GOLD;
    }
}

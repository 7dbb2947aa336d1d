/*
 * Sets the gold conductor's sale value to 3000, along with its type and material, on Awake.
 */
using UnityEngine;

public class CondGoldClass : BaseResouceClass
{
    void Awake()
    {
        ResourceValue = 3000;
        ResourceType = BaseResouceClass.ResourceTypes.CONDUCTOR;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.GOLD;
    }
}

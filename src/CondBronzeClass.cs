/*
 * Sets the bronze conductor's sale value to 4000, along with its type and material, on Awake.
 */
using UnityEngine;

public class CondBronzeClass : BaseResouceClass
{
    void Awake()
    {
        ResourceValue = 4000;
        ResourceType = BaseResouceClass.ResourceTypes.CONDUCTOR;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.BRONZE;
    }
}

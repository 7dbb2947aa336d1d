/*
 * Sets the steel conductor's sale value to 2000, along with its type and material, on Awake.
 */
using UnityEngine;

public class CondSteelClass : BaseResouceClass
{
    void Awake()
    {
        ResourceValue = 2000;
        ResourceType = BaseResouceClass.ResourceTypes.CONDUCTOR;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.STEEL;
    }
}

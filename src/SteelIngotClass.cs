/*
 * Sets the steel ingot's sale value to 40, along with its type and material, on Awake.
 */
using UnityEngine;

public class SteelIngotClass : BaseResouceClass {
    void Awake()
    {
        ResourceValue = 40;
        ResourceType = BaseResouceClass.ResourceTypes.INGOT;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.STEEL;
    }
}

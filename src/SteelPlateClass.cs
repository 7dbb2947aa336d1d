/*
 * Sets the steel plate's sale value to 20, along with its type and material, on Awake.
 */
using UnityEngine;

public class SteelPlateClass : BaseResouceClass {
    void Awake()
    {
        ResourceValue = 20;
        ResourceType = BaseResouceClass.ResourceTypes.PLATE;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.STEEL;
    }
}

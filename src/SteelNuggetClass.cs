/*
 * Sets the steel nugget's sale value to 4, along with its type and material, on Awake.
 */
using UnityEngine;

public class SteelNuggetClass : BaseResouceClass {
    void Awake()
    {
        ResourceValue = 4;
        ResourceType = BaseResouceClass.ResourceTypes.NUGGET;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.STEEL;
    }
}

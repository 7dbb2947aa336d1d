/*
 * Sets the bronze plate's sale value to 30, along with its type and material, on Awake.
 */
using UnityEngine;

public class BronzePlateClass : BaseResouceClass
{
    void Awake()
    {
        ResourceValue = 30;
        ResourceType = BaseResouceClass.ResourceTypes.PLATE;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.BRONZE;
    }
}

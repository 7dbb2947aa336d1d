/*
 * Sets the bronze ingot's sale value to 200, along with its type and material, on Awake.
 */
using UnityEngine;

public class BronzeIngotClass : BaseResouceClass {
    void Awake()
    {
        ResourceValue = 200;
        ResourceType = BaseResouceClass.ResourceTypes.INGOT;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.BRONZE;
    }
}

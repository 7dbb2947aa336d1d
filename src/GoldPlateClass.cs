using UnityEngine;

public class GoldPlateClass : BaseResouceClass
{
    void Awake()
    {
        // Base value 25, below a single gold ingot's 65.
        ResourceValue = 25;
        ResourceType = BaseResouceClass.ResourceTypes.PLATE;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.GOLD;
    }
}

/*
 * Gives dirt nuggets a negative base sale value of -20, so selling them subtracts from revenue.
 */
using UnityEngine;

public class DirtNuggetClass : BaseResouceClass
{
    void Awake()
    {
        ResourceValue = -20;
        ResourceType = BaseResouceClass.ResourceTypes.NUGGET;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.DIRT;
    }
}

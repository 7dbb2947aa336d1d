/*
 * Marks a resource as a bronze package worth 1000.
 */
using UnityEngine;

public class BronzePackageClass : BaseResouceClass
{
    private void Awake()
    {
        ResourceValue = 1000;
        ResourceType = BaseResouceClass.ResourceTypes.PACKAGE;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.BRONZE;
    }
}

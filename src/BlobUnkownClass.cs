/*
 * Sets the blob's sale value to 1200, along with its resource type and material, on Awake.
 */
using UnityEngine;

public class BlobUnkownClass : BaseResouceClass
{
    void Awake()
    {
        ResourceValue = 1200;
        ResourceType = BaseResouceClass.ResourceTypes.BLOB;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.UNKNOWN;
    }
}

/*
 * Sets the gold crate's value to 325. Four 65-value gold ingots total 260, and 260 plus 25% is
 * 325.
 */
using UnityEngine;

public class GoldPackageClass : BaseResouceClass {
	public GoldPackageClass() {
    }

    void Awake()
    {
        ResourceValue = 325;
        ResourceType = BaseResouceClass.ResourceTypes.PACKAGE;
        ResourceMaterial = BaseResouceClass.ResourceMaterials.GOLD;
    }

}

/*
 * Tells every shop entry under this object to advance to the next player level. This covers both
 * machine drag items and loading-bay buy items.
 */
using UnityEngine;

public class LevelUpdateStoreCheck : MonoBehaviour {

    public void LevelUpdateTrigger()
    {
        foreach( MachineShopDrag item in gameObject.GetComponentsInChildren<MachineShopDrag>() )
        {
            item.NextPlayerLevel();
        }
        foreach (LoadingBayBuyScript lbitem in gameObject.GetComponentsInChildren<LoadingBayBuyScript>())
        {
            lbitem.NextPlayerLevel();
        }


    }
}

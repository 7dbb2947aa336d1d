/*
 * Backs the hopper options panel. One action flips the selected hopper upside down, and another
 * applies the slider's rate to it and returns the UI to the shop view. Both actions work on
 * machineToModify, which must be set before either is called.
 */
using UnityEngine;
using UnityEngine.UI;

using Random = UnityEngine.Random;

public class HopperMachineOptions : MonoBehaviour {
    public Slider machineRateSet;
    public Sprite hopperTop;
    public Sprite hopperBottom;
    public Button upDownToggleButton;
    public GameObject machineToModify;
    /// <summary>
    /// Only assigned inside ChangeSettings; it holds the hopper most recently updated.
    /// </summary>
    BasicHopper hopper;


    public void onButtonPress()
    {
        // Toggles FlipHeader between 0 and 1. Any value other than 0 becomes 0.
        if(machineToModify.GetComponent<BaseCapacityClass>().FlipHeader == 0)
        {
            machineToModify.GetComponent<BaseCapacityClass>().FlipHeader = 1;
        }
        else
        {
            machineToModify.GetComponent<BaseCapacityClass>().FlipHeader = 0;
        }
        // Children are copied out first so they can be detached and later reattached in the same
        // order.
        Transform[] childs = new Transform[machineToModify.transform.childCount];
        int i = 0;

        foreach (Transform child in machineToModify.transform)
            childs[i++] = child;
        // Detaching before the 180° turn means only the hopper body rotates, while the children
        // keep their world orientation. Reattaching keeps them in place, so they end up turned
        // 180° relative to the parent.
        machineToModify.transform.DetachChildren();
        machineToModify.transform.rotation *= Quaternion.AngleAxis(180, new Vector3(0, 0, 1));
        foreach (Transform child in childs)
            child.parent = machineToModify.transform;
        childs = null;

    }

    /// <summary>
    /// Does nothing if no machine is selected.
    /// </summary>
    public void ChangeSettings()
    {
        if(machineToModify != null)
        {
            hopper = machineToModify.GetComponent<BasicHopper>();
            // The slider value becomes the hopper's rate, which the label text presents as seconds
            // per unit.
            hopper.MachineRate = machineRateSet.value;
            // Returns to the shop view by enabling the shop canvas and hiding both options
            // canvases.
            GameObject.Find("MachineShopCanvas").GetComponent<Canvas>().enabled = true;
            GameObject.Find("MachineOptionsCanvas").GetComponent<Canvas>().enabled = false;
            GameObject.Find("GameOptionsCanvas").GetComponent<Canvas>().enabled = false;
        }
    }
}

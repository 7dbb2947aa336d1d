/*
 * Rebuilds a dispenser's filter from UI toggles. ChangeSettings clears InputFilter and
 * OutputItems, then adds the Resources prefab for each toggle that is on. It makes the output list
 * the very same list as the filter, then shows the shop canvas and hides the two options canvases.
 * Nothing happens while machineToModify is unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class DispenserMachineOptions : MonoBehaviour
{
    public Toggle DirtNugget_Left;
    public Toggle SteelNugget_Left;
    public Toggle GoldNugget_Left;
    public Toggle SteelIngot_Left;
    public Toggle GoldIngot_Left;
    public Toggle BronzeIngot_Left;
    public Toggle BronzeNugget_Left;
    public Toggle Unknown_Left;

    public GameObject machineToModify;
    private DispenserMachineClass machineFilters;


    public void ChangeSettings()
    {
        if(machineToModify != null)
        {
           

            // Both lists are cleared first, so a kind whose toggle is off is dropped.
            machineFilters = machineToModify.GetComponent<DispenserMachineClass>();
            machineFilters.InputFilter.Clear();
            machineFilters.OutputItems.Clear();

            if (DirtNugget_Left.isOn)
            {
                machineFilters.InputFilter.Add((GameObject)Resources.Load("nugget_dirt"));
                
            }

            if (SteelNugget_Left.isOn)
            {
                machineFilters.InputFilter.Add((GameObject)Resources.Load("nugget_steel"));
            }

            if (GoldNugget_Left.isOn)
            {
                machineFilters.InputFilter.Add((GameObject)Resources.Load("nugget_gold"));
            }

            if (SteelIngot_Left.isOn)
            {
                machineFilters.InputFilter.Add((GameObject)Resources.Load("ingot_steel"));
            }

            if (GoldIngot_Left.isOn)
            {
                machineFilters.InputFilter.Add((GameObject)Resources.Load("ingot_gold"));
            }

            if (BronzeIngot_Left.isOn)
            {
                machineFilters.InputFilter.Add((GameObject)Resources.Load("ingot_Bronze"));
            }

            if (BronzeNugget_Left.isOn)
            {
                machineFilters.InputFilter.Add((GameObject)Resources.Load("nugget_bronze"));
            }

            if (Unknown_Left.isOn)
            {
                machineFilters.InputFilter.Add((GameObject)Resources.Load("blob_unknown"));
            }
            // This assigns the same List object, so later changes to either list change both; with
            // RequireOneOfEachInput, the dispenser gives back one of each selected kind.
            machineFilters.OutputItems = machineFilters.InputFilter;
            GameObject.Find("MachineShopCanvas").GetComponent<Canvas>().enabled = true;
            GameObject.Find("MachineOptionsCanvas").GetComponent<Canvas>().enabled = false;
            GameObject.Find("GameOptionsCanvas").GetComponent<Canvas>().enabled = false;
        }

        
    }
}

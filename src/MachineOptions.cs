/*
 * Copies the state of fourteen toggles into the two output filter lists of the target's
 * BasicSorter, then switches the visible canvases back to the machine shop. Left toggles feed
 * MachineOutTop and right toggles feed MachineOutBottom. Each list is cleared first, so the result
 * matches exactly the toggles that are on. ChangeSettings does nothing unless machineToModify has
 * been set beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

public class MachineOptions : MonoBehaviour {

	public Toggle DirtNugget_Left;
	public Toggle SteelNugget_Left;
	public Toggle GoldNugget_Left;
	public Toggle SteelIngot_Left;
	public Toggle GoldIngot_Left;
	public Toggle DirtNugget_Right;
	public Toggle SteelNugget_Right;
	public Toggle GoldNugget_Right;
	public Toggle SteelIngot_Right;
	public Toggle GoldIngot_Right;
	public Toggle BronzeIngot_Left;
	public Toggle BronzeIngot_Right;
	public Toggle BronzeNugget_Left;
	public Toggle BronzeNugget_Right;

	/// <summary>
	/// Must be assigned before ChangeSettings runs; while it is null, no list or canvas is touched.
	/// </summary>
	public GameObject machineToModify; 
	BasicSorter machineFilters; 

	public void ChangeSettings(){

		if (machineToModify != null) {
			machineFilters = machineToModify.GetComponent<BasicSorter> ();

			// Clearing both lists first means a toggle that is switched off drops its item, and
			// calling this again never adds duplicates.
			machineFilters.MachineOutTop.Clear ();
			machineFilters.MachineOutBottom.Clear ();

			if (DirtNugget_Left.isOn) {
				machineFilters.MachineOutTop.Add ("nugget_dirt");
			}
			if (SteelNugget_Left.isOn) {
				machineFilters.MachineOutTop.Add ("nugget_steel");
			}
			if (GoldNugget_Left.isOn) {
				machineFilters.MachineOutTop.Add ("nugget_gold");
			}
			if (SteelIngot_Left.isOn) {
				machineFilters.MachineOutTop.Add ("ingot_steel");
			}
			if (GoldIngot_Left.isOn) {
				machineFilters.MachineOutTop.Add ("ingot_gold");
			}
			if (BronzeIngot_Left.isOn) {
				machineFilters.MachineOutTop.Add ("ingot_Bronze");
			}
			if (BronzeNugget_Left.isOn) {
				machineFilters.MachineOutTop.Add ("nugget_bronze");
			}

			if (DirtNugget_Right.isOn) {
				machineFilters.MachineOutBottom.Add ("nugget_dirt");
			}
			if (SteelNugget_Right.isOn) {
				machineFilters.MachineOutBottom.Add ("nugget_steel");
			}
			if (GoldNugget_Right.isOn) {
				machineFilters.MachineOutBottom.Add ("nugget_gold");
			}
			if (SteelIngot_Right.isOn) {
				machineFilters.MachineOutBottom.Add ("ingot_steel");
			}
			if (GoldIngot_Right.isOn) {
				machineFilters.MachineOutBottom.Add ("ingot_gold");
			}
			if (BronzeIngot_Right.isOn) {
				machineFilters.MachineOutBottom.Add ("ingot_Bronze");
			}
			if (BronzeNugget_Right.isOn) {
				machineFilters.MachineOutBottom.Add ("nugget_bronze");
			}

			// The canvas switch only happens inside the null check, so with no target machine the
			// options canvas stays open.
			GameObject.Find ("MachineShopCanvas").GetComponent<Canvas> ().enabled = true;
			GameObject.Find ("MachineOptionsCanvas").GetComponent<Canvas> ().enabled = false;
			GameObject.Find("GameOptionsCanvas").GetComponent<Canvas> ().enabled = false;
		}
	}
}

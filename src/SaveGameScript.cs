/*
 * Writes a numbered save slot into PlayerPrefs: score, electricity rate and player level, then one
 * block of keys per scene object tagged Machine or AllowOptions. Each object's keys carry its
 * counter index and the slot, as in Object3PositionxSave1. Option objects also store sorter filter
 * lists, hopper rate and flip state, or dispenser input filters, chosen by their name.
 * NumObjectsSave plus the slot records how many indices were written, so entries 0 to count-1 can
 * be read back.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;


/// <summary>
/// Save game script.
/// 
/// Save data to the phones player preferences.
/// </summary>
public class SaveGameScript : MonoBehaviour {

    public static BinaryFormatter binaryFormatter = new BinaryFormatter ();


    /// <summary>
    /// Save the game overall values and machine preferance values to the device.
    /// </summary>
    /// <param name="saveFile">Save file.</param>
    public void SaveGame (int saveFile) {
		GetComponent<AudioSource>().Play();
		
        // FindObjectsOfType returns the active GameObjects in the scene; the tag test below
        // narrows them to saved machines.
        GameObject[] machines = GameObject.FindObjectsOfType<GameObject>();
        // counter only advances for objects that are saved, so object indices have no gaps.
        int counter = 0;

        // Records which slot was written most recently.
        PlayerPrefs.SetInt("LatestSaveFile", saveFile);
        PlayerPrefs.SetFloat("ScoreSave" + saveFile, GameManager.score);
        PlayerPrefs.SetFloat("ElectricSave" + saveFile, GameManager.electricityRate);
		PlayerPrefs.SetInt("LevelSave" + saveFile, GameManager.playerLevel);

        foreach (GameObject curentObj in machines)
        {
            if (curentObj.tag == "Machine" || curentObj.tag == "AllowOptions") {
              

				if (curentObj.tag == "AllowOptions") {
					// The branch is chosen by name substring in the order Sort, Hopper, Dispenser,
					// so a name containing several matches only the first.
					if (curentObj.name.Contains ("Sort")) {
						// counter2 numbers the list entries, and its final value becomes the
						// quantity key; for example, three top filters give TopFilter0 to
						// TopFilter2 and a TopFilterQuantSave of 3.
						int counter2 = 0;
						foreach (var obj in curentObj.GetComponent<BaseCapacityClass>().MachineOutTop)
						{
							PlayerPrefs.SetString("Object" + counter + "TopFilter" + counter2 + "Save" + saveFile, obj);
							counter2++;
						}
						PlayerPrefs.SetInt ("Object" + counter + "TopFilterQuantSave" + saveFile, counter2);

						counter2 = 0;

						foreach (var obj in curentObj.GetComponent<BaseCapacityClass>().MachineOutBottom)
						{
							PlayerPrefs.SetString("Object" + counter + "BottomFilter" + counter2 + "Save" + saveFile, obj);
							counter2++;
						}
						PlayerPrefs.SetInt ("Object" + counter + "BottomFilterQuantSave" + saveFile, counter2);


					} else if (curentObj.name.Contains ("Hopper")) {
						PlayerPrefs.SetFloat ("Object" + counter + "HopperRateSave"+ saveFile, curentObj.GetComponent<BaseCapacityClass>().MachineRate); 
						PlayerPrefs.SetInt ("Object" + counter + "FlipHeadSave"+ saveFile, curentObj.GetComponent<BaseCapacityClass>().FlipHeader);
                        Debug.Log("Saved with header flip status: " + curentObj.GetComponent<BaseCapacityClass>().FlipHeader);
					} else if (curentObj.name.Contains ("Dispenser")) {
						int counter2 = 0;
						foreach (var obj in curentObj.GetComponent<BaseMultiMachineClass>().InputFilter)
						{
							// Only each filter entry's name is stored.
							PlayerPrefs.SetString("Object" + counter + "InputFilter" + counter2 + "Save" + saveFile, obj.name);
							counter2++;
						}
						PlayerPrefs.SetInt ("Object" + counter + "InputFilterQuantSave"+ saveFile, counter2);
					} else {
						Debug.Log ("OtherOBJ saved");
					}
				}

                // Splitting at the first '(' strips the clone suffix, so "Hopper(Clone)" is saved
                // as "Hopper".
                PlayerPrefs.SetString("Object" + counter + "NameSave" + saveFile, curentObj.name.Split('(')[0]);
                PlayerPrefs.SetFloat("Object" + counter + "PositionxSave" + saveFile, curentObj.transform.position.x);
                PlayerPrefs.SetFloat("Object" + counter + "PositionySave" + saveFile, curentObj.transform.position.y);
                PlayerPrefs.SetFloat("Object" + counter + "PositionzSave" + saveFile, curentObj.transform.position.z);
                // The four raw quaternion components are stored rather than Euler angles.
                PlayerPrefs.SetFloat("Object" + counter + "RotationxSave" + saveFile, curentObj.transform.rotation.x);
                PlayerPrefs.SetFloat("Object" + counter + "RotationySave" + saveFile, curentObj.transform.rotation.y);
                PlayerPrefs.SetFloat("Object" + counter + "RotationzSave" + saveFile, curentObj.transform.rotation.z);
                PlayerPrefs.SetFloat("Object" + counter + "RotationwSave" + saveFile, curentObj.transform.rotation.w);
            
                counter++;
            }
        }

        PlayerPrefs.SetInt ("NumObjectsSave"+ saveFile, counter);
        // Writes all of the keys set above to disk in one step.
        PlayerPrefs.Save ();
    }
}

/*
 * Restores a saved game from PlayerPrefs into the scene. It first removes existing machines, then
 * restores score, electricity rate and player level, and then recreates each saved object from its
 * Resources name with its position and rotation. Objects tagged AllowOptions also get their
 * per-type settings reapplied. All keys end with the slot number, so each save slot is read
 * independently. The shop is refreshed last, so its entries reflect the restored player level.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;


public class LoadGameScript : MonoBehaviour
{
    public static BinaryFormatter binaryFormatter = new BinaryFormatter();
    public void LoadGame(int saveFile)
    {
        GetComponent<AudioSource>().Play();
        // Removes every placed machine, including configurable ones, so the loaded layout does not
        // stack on the current one.
        foreach (GameObject go in FindObjectsOfType<GameObject>())
        {
            if (go.tag == "Machine" || go.tag == "AllowOptions")
                Destroy(go);
        }

        // Keys take the slot number as a suffix; slot 2 reads "ScoreSave2". A missing key yields
        // PlayerPrefs' default of 0.
        GameManager.score = PlayerPrefs.GetFloat("ScoreSave" + saveFile);
        GameManager.electricityRate = PlayerPrefs.GetFloat("ElectricSave" + saveFile);
        GameManager.playerLevel = PlayerPrefs.GetInt("LevelSave" + saveFile);


        // The object count is read from PlayerPrefs on every iteration. A count of 0 recreates
        // nothing.
        for (int itr = 0; itr < PlayerPrefs.GetInt("NumObjectsSave" + saveFile); itr++)
        {
            // Per-object keys embed the index and the slot. Object 3 in slot 1 reads
            // "Object3PositionxSave1".
            var x = PlayerPrefs.GetFloat("Object" + itr + "PositionxSave" + saveFile);
            var y = PlayerPrefs.GetFloat("Object" + itr + "PositionySave" + saveFile);
            var z = PlayerPrefs.GetFloat("Object" + itr + "PositionzSave" + saveFile);
            Vector3 nextObjectPosition = new Vector3(x, y, z);

            var xr = PlayerPrefs.GetFloat("Object" + itr + "RotationxSave" + saveFile);
            var yr = PlayerPrefs.GetFloat("Object" + itr + "RotationySave" + saveFile);
            var zr = PlayerPrefs.GetFloat("Object" + itr + "RotationzSave" + saveFile);
            var wr = PlayerPrefs.GetFloat("Object" + itr + "RotationwSave" + saveFile);

            // The rotation is rebuilt from its four stored quaternion components rather than from
            // angles.
            Quaternion nextObjectRotation = new Quaternion(xr, yr, zr, wr);

            // The saved name is used as a Resources path, so it must match a prefab name exactly.
            GameObject nextObject = (GameObject)Instantiate(Resources.Load(PlayerPrefs.GetString("Object" + itr + "NameSave" + saveFile)), nextObjectPosition, nextObjectRotation);
            // Settings are dispatched by substring of the instance name. Checks run in order Sort,
            // Hopper, Dispenser, so a name containing more than one of these takes the first
            // matching branch.
            if (nextObject.tag == "AllowOptions")
            {
                if (nextObject.name.Contains("Sort"))
                {
                    // Saved filter strings are appended to the prefab's existing MachineOutTop
                    // list. The count key says how many entries to read.
                    for(int itrfilter = 0; itrfilter < PlayerPrefs.GetInt("Object" + itr + "TopFilterQuantSave" + saveFile); itrfilter++)
                    {
                        nextObject.GetComponent<BaseCapacityClass>().MachineOutTop.Add(PlayerPrefs.GetString("Object" + itr + "TopFilter" + itrfilter + "Save" + saveFile));
                    }
                    for (int itrfilter = 0; itrfilter < PlayerPrefs.GetInt("Object" + itr + "BottomFilterQuantSave" + saveFile); itrfilter++)
                    {
                        nextObject.GetComponent<BaseCapacityClass>().MachineOutBottom.Add(PlayerPrefs.GetString("Object" + itr + "BottomFilter" + itrfilter + "Save" + saveFile));
                    }
                }
                else if (nextObject.name.Contains("Hopper"))
                {
                    // Restores the hopper's rate and its flip flag.
                    nextObject.GetComponent<BaseCapacityClass>().MachineRate = PlayerPrefs.GetFloat("Object" + itr + "HopperRateSave" + saveFile);
                    nextObject.GetComponent<BaseCapacityClass>().FlipHeader = PlayerPrefs.GetInt("Object" + itr + "FlipHeadSave" + saveFile);
                    // Only a value of 1 counts as flipped, and any other value leaves the prefab
                    // orientation as is.
                    if(nextObject.GetComponent<BaseCapacityClass>().FlipHeader == 1)
                    {
                        // The whole hopper is rotated 180°, the children are detached, and the
                        // parent is rotated back. This leaves the parent at its saved rotation
                        // with the children turned 180° relative to it, the same arrangement the
                        // options panel's flip produces.
                        nextObject.transform.rotation *= Quaternion.AngleAxis(180, new Vector3(0, 0, 1));
                        Transform[] childs = new Transform[nextObject.transform.childCount];
                        int i = 0;

                        foreach (Transform child in nextObject.transform)
                            childs[i++] = child;
                        nextObject.transform.DetachChildren();
                        nextObject.transform.rotation *= Quaternion.AngleAxis(-180, new Vector3(0, 0, 1));
                        foreach (Transform child in childs)
                            child.parent = nextObject.transform;
                        childs = null;
                    }
                }
                else if (nextObject.name.Contains("Dispenser"))
                {
                    // The prefab's default lists are cleared so only the saved filter remains.
                    nextObject.GetComponent<BaseMultiMachineClass>().InputFilter.Clear();
                    nextObject.GetComponent<BaseMultiMachineClass>().OutputItems.Clear();
                    for (int itrFilter = 0; itrFilter < PlayerPrefs.GetInt("Object" + itr + "InputFilterQuantSave" + saveFile); itrFilter++)
                    {
                        // Each saved entry goes into both InputFilter and OutputItems, so the
                        // dispenser outputs the same items it accepts.
                        nextObject.GetComponent<BaseMultiMachineClass>().InputFilter.Add(Resources.Load(PlayerPrefs.GetString("Object" + itr + "InputFilter" + itrFilter + "Save" + saveFile)) as GameObject);
                        nextObject.GetComponent<BaseMultiMachineClass>().OutputItems.Add(Resources.Load(PlayerPrefs.GetString("Object" + itr + "InputFilter" + itrFilter + "Save" + saveFile)) as GameObject);
                        // This flag is only set when at least one filter entry exists. A count of
                        // 0 leaves both lists empty and the prefab's flag unchanged.
                        nextObject.GetComponent<BaseMultiMachineClass>().RequireOneOfEachInput = true;
                    }
                }
            }
        }

        // Runs after player level has been restored, so shop entries advance to match it.
        GameObject.Find("ShopContent").GetComponent<LevelUpdateStoreCheck>().LevelUpdateTrigger();
    }
}

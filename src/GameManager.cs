/*
 * Holds the main scene's game state and turns touch input into machine handling. The public static
 * fields are shared with other scripts, and static values outlive scene loads. Awake resets the
 * totals whenever loadOnStart is nonzero. Start either resumes the latest save one frame later, or
 * opens the game options canvas when loadOnStart is 1. Update follows a single finger: it picks a
 * machine on Began and drags it on Moved, or in options mode rotates it or opens its options panel
 * at once. SpawnGameObject places a bought prefab and charges its value and electricity cost.
 */
using System.Collections;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static float score;
    public static float revenue;
    public static float electricityRate;
    public static int playerLevel;
    public static int initialValue;
    public static int waste;
    /// <summary>
    /// 0 resumes the save slot stored under "LatestSaveFile". Any other value resets score to 2500.
    /// 1 additionally shows GameOptionsCanvas, and 2 starts playerLevel at -1 instead of 0.
    /// </summary>
    public static int loadOnStart;
    public static bool machineOptionsMode;
    public static bool blockMachineMovement;

    private GameObject heldMachine;

    void Awake()
    {
        if (loadOnStart != 0)
        {
            score = 2500;
            revenue = 0;
            electricityRate = 0;
            playerLevel = loadOnStart == 2 ? -1 : 0;
        }
    }

    void Start()
    {
        if (loadOnStart == 0)
        {
            StartCoroutine("ContinueGame");
        }
        else if (loadOnStart == 1)
        {
            GameObject.Find("GameOptionsCanvas").GetComponent<Canvas>().enabled = true;
        }
    }

    IEnumerator ContinueGame()
    {
        // Yields one frame before looking up LoadGameScript, so the load runs after this frame's
        // Start calls rather than among them.
        yield return null;
        FindObjectOfType<LoadGameScript>().LoadGame(PlayerPrefs.GetInt("LatestSaveFile"));
    }

    void Update()
    {
        // Zero fingers or more than one finger drops the held machine, so a second finger ends any
        // drag.
        if (Input.touchCount != 1)
        {
            heldMachine = null;
            return;
        }
        Touch touch = Input.GetTouch(0);
        Vector3 point = Camera.main.ScreenToWorldPoint(touch.position);
        if (touch.phase == TouchPhase.Began)
        {
            // A machine is picked only on Began. In options mode it is modified at once and not
            // held, so a following Moved cannot drag it.
            heldMachine = MachineAt(point);
            if (heldMachine != null && machineOptionsMode)
            {
                ModifyMachine(heldMachine);
                heldMachine = null;
            }
        }
        else if (touch.phase == TouchPhase.Moved && heldMachine != null && !blockMachineMovement)
        {
            // Only x and y follow the finger; the machine keeps its own z.
            heldMachine.transform.position = new Vector3(point.x, point.y, heldMachine.transform.position.z);
        }
    }

    GameObject MachineAt(Vector3 point)
    {
        // Returns the first object tagged Machine or AllowOptions within 0.5 world units in x and
        // y, in search order; overlapping machines are not ranked by distance.
        foreach (GameObject go in FindObjectsOfType<GameObject>())
        {
            if ((go.tag == "Machine" || go.tag == "AllowOptions") && Vector2.Distance(go.transform.position, point) < 0.5f)
            {
                return go;
            }
        }
        return null;
    }

    void ModifyMachine(GameObject machine)
    {
        if (machine.tag == "Machine")
        {
            // Each tap adds 90 degrees about z, so four taps bring a machine back to its start.
            machine.transform.rotation *= Quaternion.AngleAxis(90, new Vector3(0, 0, 1));
            return;
        }
        // All three panel canvases are set on every call, so only the panel whose name fragment
        // matches the machine's name stays shown.
        GameObject.Find("MachineOptionsCanvas").GetComponent<Canvas>().enabled = true;
        GameObject.Find("SorterOptions").GetComponent<Canvas>().enabled = machine.name.Contains("Sort");
        GameObject.Find("HopperOptions").GetComponent<Canvas>().enabled = machine.name.Contains("Hopper");
        GameObject.Find("DispenserOptions").GetComponent<Canvas>().enabled = machine.name.Contains("Dispenser");
        if (machine.name.Contains("Sort"))
        {
            GameObject.Find("SorterOptions").GetComponent<MachineOptions>().machineToModify = machine;
        }
        else if (machine.name.Contains("Hopper"))
        {
            GameObject.Find("HopperOptions").GetComponent<HopperMachineOptions>().machineToModify = machine;
        }
        else if (machine.name.Contains("Dispenser"))
        {
            GameObject.Find("DispenserOptions").GetComponent<DispenserMachineOptions>().machineToModify = machine;
        }
    }

    public void SpawnGameObject(GameObject machine, Vector3 screenPosition)
    {
        GameObject spawned = Instantiate(machine, Camera.main.ScreenToWorldPoint(screenPosition), Quaternion.identity);
        // Cost and electricity are read from the spawned copy's BaseItemClass, not from the
        // prefab.
        score -= spawned.GetComponent<BaseItemClass>().MachineValue;
        electricityRate += spawned.GetComponent<BaseItemClass>().MachineElectricityCost;
    }

    public static void PauseGame(bool pause)
    {
        Time.timeScale = pause ? 0 : 1;
    }

    public static void AddScoreToLeaderboard(string leaderboard, long score)
    {
        // The report's success flag is ignored.
        Social.ReportScore(score, leaderboard, success =>
        {
        });
    }
}

/*
 * Cycles a single button through three modes on each click: shop view, machine options (paused),
 * and game options. The button's sprite changes with the mode, and each mode enables or disables
 * named canvases. Each mode also sets the GameManager pause state, and the options mode sets the
 * machine-options flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeActionButton : MonoBehaviour {
    public Sprite move;
    public Sprite rotate;
    public Sprite save;
    /// <summary>
    /// Holds the current mode. 0 is shop, 1 is machine options, and 2 is game options. After game
    /// options it is reset to -1 so the next increment lands on 0.
    /// </summary>
    int menuMode = 0;

    void Start () {
        Button templateButton = GetComponent<Button>();
        templateButton.onClick.AddListener(TaskOnClick);
        // Shows the move sprite to match the starting mode 0.
        GetComponent<Image>().sprite = move;
    }

    /// <summary>
    /// Public entry point so the same mode step can be triggered from outside, for example from a
    /// UI event.
    /// </summary>
    public void OnClick()
    {
        TaskOnClick();
    }

    void TaskOnClick()
    {
        GetComponent<AudioSource>().Play();
        // The value is incremented before the switch, so the first click after start goes 0→1.
        // Trace: 1 (options, paused), 2 (default branch sets -1), then 0 (shop) again.
        menuMode++;
        switch (menuMode)
        {
            case 0:
                GetComponent<Image>().sprite = move;
                GameManager.PauseGame(false);
                GameObject.Find("MachineShopCanvas").GetComponent<Canvas>().enabled = true;
                GameObject.Find("MachineOptionsCanvas").GetComponent<Canvas>().enabled = false;
                GameObject.Find("GameOptionsCanvas").GetComponent<Canvas>().enabled = false;
                GameObject.Find("MachineInfoCanvas").GetComponent<Canvas>().enabled = false;
                GameObject.Find("Settings").GetComponent<Canvas>().enabled = false;
                // Turns machine-options mode off when returning to the shop view.
                GameManager.machineOptionsMode = false;
                break;
            case 1:
                GameObject.Find("Settings").GetComponent<Canvas>().enabled = false;
                GameManager.PauseGame(true);
                GameManager.machineOptionsMode = true;
                GetComponent<Image>().sprite = rotate;
                break;
            default:
                GetComponent<Image>().sprite = save;
                GameManager.PauseGame(false);
                GameObject.Find("MachineShopCanvas").GetComponent<Canvas>().enabled = false;
                GameObject.Find("MachineOptionsCanvas").GetComponent<Canvas>().enabled = false;
                GameObject.Find("GameOptionsCanvas").GetComponent<Canvas>().enabled = true;
                GameObject.Find("MachineInfoCanvas").GetComponent<Canvas>().enabled = false;
                // Set to -1 rather than 0 because the increment at the top of the next click
                // brings it back to 0.
                menuMode = -1;
                break;
        }
    }
}

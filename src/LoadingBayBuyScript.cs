using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LoadingBayBuyScript : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

    // Machine the prefab to be purchased
    public GameObject machineToSpawn;
    // level of machine at which is can be bought
    public int LevelRequirement;
    // store internal refrence of spawn to that it can be destroyed to save space while not in use
    private GameObject spawnedMachine;
    // internal store of the cost of the machine being sold
    private int machineCost;
    // internal store of the name of the machine being sold
    private string machineName;
    // internal store of the descripton of the machine being sold
    private string machineDescription;
    // internal store of the electrcity cost of the machine 
    private float machineElectric;

    // active variable of time when clicked
    private float deltaTime;
    // active variable of screen pos when clicked
    private Vector2 deltaTouchPosition;
    // Pm sprite to display when locked/unlocked
    private SpriteRenderer machineImage;
    // active refrence to the buttom in the canvas to be unlocked
    public bool sufficientPL;
    private Image buttonImage;
    private Sprite oldButtonImage;

    private Vector3 spawnPosition;



    /// <summary>
    /// Reads cost, name, description and electricity use from a temporary instance of the prefab,
    /// then destroys it. The button starts with the locked icon.
    /// </summary>
    void Start () {
        // hardcoded spawn position
        spawnPosition = new Vector3 (-8f, 4f, 1f);
        // get components required
        buttonImage = GetComponent<Image> ();
        // The button's own sprite is kept so NextPlayerLevel can restore it once the machine
        // unlocks.
        oldButtonImage = buttonImage.sprite;
        buttonImage.sprite = Resources.Load<Sprite> ("Locked Icon");
        // generate the temp gameObject
        spawnedMachine = Instantiate(machineToSpawn);
        // get some values frm the machine to be placed on the button 
        machineCost = spawnedMachine.gameObject.GetComponent<BaseItemClass>().MachineValue;
        machineName = spawnedMachine.gameObject.GetComponent<BaseItemClass>().MachineName;
        machineDescription = spawnedMachine.gameObject.GetComponent<BaseItemClass>().MachineDescription;
        machineElectric = spawnedMachine.gameObject.GetComponent<BaseItemClass>().MachineElectricityCost;
        // destory the spawned key machine
        Destroy(spawnedMachine);
        // display the level requierment on the button
         GetComponentInChildren<Text> ().text = "Level " + LevelRequirement;
        // check for level and change image if available
        NextPlayerLevel ();
    }

    /// <summary>
    /// Unlocks when the player level meets the requirement, or when the level is -1, which passes
    /// every requirement. Nothing here re-locks, so sufficientPL stays true once set.
    /// </summary>
    public void NextPlayerLevel () {
        if (GameManager.playerLevel >= LevelRequirement || GameManager.playerLevel == -1) {
            // display the price to be placed on the button it is available
            GetComponentInChildren<Text> ().text = "$" + machineCost.ToString ();
            // change image to display new image if available
            buttonImage.sprite = oldButtonImage;
            sufficientPL = true;
        }
    }

    /// <summary>
    /// Store mouse position when clicked and check if second area clicked is in a different part of the screen
    /// </summary>
    /// <param name="eventData">Event data.</param>
    public void OnPointerDown (PointerEventData eventData) {
        NextPlayerLevel ();
        // Only one loading bay may exist. While one is in the scene, pressing this button hides
        // it.
        if (GameObject.Find ("LoadingBayB") || GameObject.Find ("LoadingBayB(Clone)")) {
            gameObject.SetActive (false);
        }
        GetComponentInParent<ScrollRect> ().horizontal = true;
        deltaTime = Time.time;    
        deltaTouchPosition = Camera.main.WorldToScreenPoint(eventData.position);
        // In options mode a press only fills the machine info panel. OnPointerUp refuses to buy in
        // that mode.
        if (GameManager.machineOptionsMode) {
            GameObject.Find ("MachineInfoCanvas").GetComponent<Canvas>().enabled = true;
            GameObject.Find ("Name").GetComponent<Text>().text = machineName;

            GameObject.Find ("Description").GetComponent<Text>().text = machineDescription;

            GameObject.Find ("ElectricUse").GetComponent<Text>().text = machineElectric.ToString ("F2"); 
        }
    }
    /// <summary>
    /// when the user releases the mouse button, check if in the chosen second area. Then, spawn the prefab in scene, remove the cost, turn on user control. 
    /// </summary>
    /// <param name="eventData">Event data.</param>
    public void OnPointerUp (PointerEventData eventData) {
        // Buys only when all of these hold: the converted release y is more than 400 above the
        // press y, the score is strictly greater than the cost (equal is not enough), the level is
        // met and options mode is off.
        if (Mathf.Abs (deltaTouchPosition.y) - Mathf.Abs (Camera.main.WorldToScreenPoint(eventData.position).y) < -400 && GameManager.score > machineCost && sufficientPL && !GameManager.machineOptionsMode) {
            GetComponentInParent<ScrollRect> ().horizontal = false;
            // The machine is always placed at the fixed spawnPosition, not where the pointer is.
            Instantiate (machineToSpawn, spawnPosition, transform.rotation); 
            GameManager.score -= machineCost; 
            Destroy (GameObject.Find ("inputLocked")); 
            // Hidden after a purchase, so this button sells the bay only once.
            gameObject.SetActive (false);
            // update status bar
            GameObject.Find ("StatusBar").GetComponent<StatusBar> ().UpdateScore ();
        } 
    }
}

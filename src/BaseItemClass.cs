/*
 * Holds the data shared by placeable items: name, description, price, electricity cost and a
 * placement offset, all set by subclasses. MachineRate is the number of seconds the machine
 * coroutines wait between outputs.
 */
using UnityEngine;

[System.Serializable]
public class BaseItemClass : MonoBehaviour
{
    public string MachineName { get; set; }
    private float machineRate;
    private string machineDescription;
    private int machineValue;

    private Vector2 machineOffset = new Vector2(0,0);
    public string Testing = "Cheese Nuggets";

    public float MachineRate { get => machineRate; set => machineRate = value; }
    public string MachineDescription { get => machineDescription; set => machineDescription = value; }
    public int MachineValue { get => machineValue; set => machineValue = value; }
    public Vector2 MachineOffset { get => machineOffset; set => machineOffset = value; }
    public float MachineElectricityCost { get; set; }
}

/*
 * Adds input and output prefab names, which BaseToasterClass uses for matching and spawning, plus
 * the Animator and AudioSource that the machine coroutines drive.
 */
using UnityEngine;

[System.Serializable]
public class BaseMachineClass: BaseItemClass
{
    private string machineInput;
    private string machineOuput;

    private Animator machineAnimator;
    public string MachineInput { get => machineInput; set => machineInput = value; }
    public string MachineOutput { get => machineOuput; set => machineOuput = value; }
    public Animator MachineAnimator { get => machineAnimator; set => machineAnimator = value; }
    public AudioSource MachineSFX { get; set; }
}

/*
 * Writes a hopper slider's value into this object's label as a seconds-per-unit rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class HopperSettingText : MonoBehaviour {

	public void SetHopperSettingsText (Slider hopperslide) {
        GetComponent<Text>().text = ("Rate: " + hopperslide.value + " seconds / unit");
    
    }
}

using UnityEngine;

//Keeps the number of the chosen preset for the scripts of the sequencer
public class PresetNumberSave : MonoBehaviour {

	public static int choosedPreset;
}

using UnityEngine;
//This script changes the number of BPM bettween arrows. Using BPM_Value. Endure a system
public class BPMScript : MonoBehaviour {
	

	public static int BPM_Value;
	public static double timeForTick;

	//This logic needs to additionaly refresh a number on a switch.
	private int savedBPM;

	// Use this for initialization
	void Start () {
		//By default at the 100 ticks
		BPM_Value = 100;
		// Seconds per step: 100 BPM gives 0.6 s, 120 BPM gives 0.5 s.
		timeForTick = 60d / BPM_Value;
		//Additional logic for update
		savedBPM = BPM_Value;
	}
	
	// Update is called once per frame
	void Update () {
		// The label and tick length refresh only when another script has changed BPM_Value.
		if(savedBPM != BPM_Value){
			//This is for sequencer tick to change a distance in time between steps
			timeForTick = 60d / BPM_Value;
			//To refresh the BPM value in a screen
			gameObject.transform.FindChild("BPMNumber").GetComponent<UILabel>().text = ""+BPM_Value;
			//Additional curly brakets for updtading of a BPM value
			savedBPM = BPM_Value;
		}
	}
}

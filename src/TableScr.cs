using UnityEngine;

//The table of the sequencer, it chooses a line as a line button does
public class TableScr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Makes line number lineNumber the chosen line of the sequencer
	public void ModLine(int lineNumber){
		PresetContorller.choosedPresetNumber = lineNumber;
	}
}

using UnityEngine;

//By pressing this script arrow switch pattern of the sequencer
public class ArrowsForPattern : MonoBehaviour {
	
	//Determinanator of which button you are pressing
	public int arrowCode;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnPress(bool pressed){
		
		if(pressed){
				// Code 1 goes to the previous pattern, code 2 to the next; PatternScr wraps
				// between 1 and 4.
				if(arrowCode == 1){
					//For down (left direction) and 1 command
					GameObject.Find("PatternWindow").GetComponent<PatternScr>().ChangePattern(1);
			}
			if(arrowCode == 2){
					//For right and 2 command
					GameObject.Find("PatternWindow").GetComponent<PatternScr>().ChangePattern(2);
			} 
		}
	}
}

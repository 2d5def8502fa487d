using UnityEngine;
//This script is for second sequencer mode, switch patterns up or down 
public class PatternScr : MonoBehaviour {
	
	//Service logic for number display
	private int patternNumber;

	// Use this for initialization
	void Start () {
	
		// Patterns are numbered 1 to 4.
		patternNumber = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ChangePattern(int arrowCode){
		//The steps as they stand on screen go to the DotsMassive first
		for(int i = 1; i <= 5; i++)
			for(int g = 1; g <= 8; g++)
				MainMassive.DotsMassive[i-1, g-1] = GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+g).GetComponent<StateOfTheElement>().ElementIsActive ? 1 : 0;
		//Here we save current pattern massive to the main one default massive of a second mode sequencer [DotsMassive]
		switch(patternNumber){
		case 1:
			// Assignment shares the array, not a copy, so the slot and DotsMassive point at one
			// array afterwards.
			MainMassive.DotsMassive1 = MainMassive.DotsMassive;
			break;
		case 2:
			MainMassive.DotsMassive2 = MainMassive.DotsMassive;
			break;
		case 3:
			MainMassive.DotsMassive3 = MainMassive.DotsMassive;
			break;
		case 4:
			MainMassive.DotsMassive4 = MainMassive.DotsMassive;
			break;
		}
		
		//Simple math next patter number as it goes from 1 to 4
		if (arrowCode == 1){
			// Wraps: going down from 1 gives 4, going up from 4 gives 1.
			if(patternNumber == 1)
				patternNumber = 4;
				else
				patternNumber--;
		}
		if (arrowCode == 2){
			if(patternNumber == 4)
				patternNumber = 1;
				else
				patternNumber++;
		}
		//First of all we load chosen massive to the DotsMassive of a second mode
		switch(patternNumber){
		case 1:
			MainMassive.DotsMassive = MainMassive.DotsMassive1;
			break;
		case 2:
			MainMassive.DotsMassive = MainMassive.DotsMassive2;
			break;
		case 3:
			MainMassive.DotsMassive = MainMassive.DotsMassive3;
			break;
		case 4:
			MainMassive.DotsMassive = MainMassive.DotsMassive4;
			break;
		}
		//Light up the matrix widgets(rows) of a sequencer by massive of elements
		for(int i = 1; i <= 5; i++) {	
			for(int g = 1; g <= 8; g++) {	
				// Array indexes are zero-based, while widget names start at 1.
				if (MainMassive.DotsMassive [i-1, g-1] == 1){
					//Check if element is in a wrong activity mode and switch it on
					if(!GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+g).GetComponent<StateOfTheElement>().ElementIsActive){
					// Only elements whose state differs are toggled, so already-matching ones are
					// not pressed twice.
					GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+g).GetComponent<ButtonPressScript>().OnPress(true);
					GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+g).GetComponent<StateOfTheElement>().OnPress(true);
					}
				} else {
					//Check if element is in a wrong activity mode and switch it off
					if(GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+g).GetComponent<StateOfTheElement>().ElementIsActive){
					GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+g).GetComponent<ButtonPressScript>().OnPress(true);
					GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+g).GetComponent<StateOfTheElement>().OnPress(true);
					}
				}
			}
		}
		//Change number of a pattern on screen
		transform.FindChild("PatternNumber").GetComponent<UILabel>().text = "" + patternNumber;
	}
	
}

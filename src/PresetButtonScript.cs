using UnityEngine;

//This script will allow us to clear up and change sequencer matrix widgets on and off by chousen sequencer line
public class PresetButtonScript : MonoBehaviour {
	
	//This is for a quick logic to change massive with active elements after chousen line
	private int savedPresetNumber;
	
	//We need it to switch between lines
	public int personalPresetNumber;

	// Use this for initialization
	void Start () {
		//Savedvalue is a serviceble number for comparison and changing
		savedPresetNumber = 1;		
	}
	
	// Update is called once per frame
	void Update () {
		
		//When user switch between lines we need immediately clear up a matrix
		if(savedPresetNumber != PresetContorller.choosedPresetNumber){
			//We put a sprite which we chousen in a editor
			if(PresetContorller.choosedPresetNumber != this.personalPresetNumber)
				transform.FindChild ("Button").GetComponent<UISprite>().spriteName = transform.parent.GetComponent<PresetContorller>().InactiveSprite.name;
			else transform.FindChild ("Button").GetComponent<UISprite>().spriteName = transform.parent.GetComponent<PresetContorller>().ActiveSprite.name;
			//Refresh savedvalue
			savedPresetNumber = PresetContorller.choosedPresetNumber;
			//At this case user made new drum chousing what kind of if-there element we want. We need it to determinate the massive position
			if(PresetContorller.choosedPresetNumber == personalPresetNumber){
				for(int i = 1; i <= 8; i++){
					//We check if the item we made the seledction is active and determinate it with number 1
					if(GameObject.Find("LineWidget"+personalPresetNumber).transform.FindChild("Elem"+i).GetComponent<StateOfTheElement>().ElementIsActive){
						// Saves the chosen line's eight steps as 1/0 into row
						// choosedPresetNumber-1.
						MainMassive.DotsMassive[PresetContorller.choosedPresetNumber-1,i-1] = 1;
					} else {
					//This is for a Zero case
						MainMassive.DotsMassive[PresetContorller.choosedPresetNumber-1,i-1] = 0;
					}
				}
			}
		}
	}
	// How script work when we  OnPress
	public void OnPress(bool pressed){
		
		// Every PresetButtonScript reacts to the change on its next Update.
		if(pressed){			
			//It will set to everyone where we are
			PresetContorller.choosedPresetNumber = personalPresetNumber;
		}
	}
}

using UnityEngine;
//This script will engage button sprite, when on/off state will be setenn
public class OnOffButton : MonoBehaviour {
	
	//Aditional data for sprite changing
	public Sprite OnState;
	/// <summary>
	/// Only the sprite names are used, so each must match a sprite in the UISprite's atlas.
	/// </summary>
	public Sprite OffState;
	public UISlider volumeSlider;
	
	//Public varaibles
	private bool ElementActive;
	
	//Service values, which helps to refresh visible sprite in Update()
	private bool savedState;
	
	// Use this for initialization
	void Start () {
		//What's for by default
		ElementActive = true;
	}
	
	// Update is called once per frame
	void Update () {
		//This is for MinimalSound case. It turn off the MinimalSoundButton when the value of MinimalSound slider equals 0
		if(volumeSlider.value == 0)
			ElementActive = false;							
		else ElementActive = true;		
		
		//Sprite refresh
		if(savedState != ElementActive){
			// The sprite is rewritten only when the state changes, not every frame.
			if(ElementActive)
			{
				GetComponent<UISprite>().spriteName = OnState.name;									
			}else
			{
				GetComponent<UISprite>().spriteName = OffState.name;
			}
			//Service value refresh
			savedState = ElementActive;
		}
	}
	
	//The script below sets a script for TURN ON/TURN OF button activity on a press
	void OnPress(bool pressed){
			// Toggles between 0 and 1; any nonzero volume counts as on and is muted first.
			if(pressed){
				//Check if Minimal sound had a non zero value in slider
				if(volumeSlider.value != 0)
				{
					//Change volume on the value zero, sprite of button change too and turn off the button, becasue control slider equals zero
					volumeSlider.value = 0;
					//turn off
					GetComponent<UISprite>().spriteName = OffState.name;
				}else
				{
					//Change volume on the value one, sprite of button change too and turn on the button, becasue control slider equals one
					volumeSlider.value = 1;
					//turn on
					GetComponent<UISprite>().spriteName = OnState.name;
				}		
			}
	}
	
}

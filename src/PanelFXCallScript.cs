using UnityEngine;

//This script allow to turn on and off the effect panel
public class PanelFXCallScript : MonoBehaviour {

	//Which button do we press
	public int buttonCode;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Here we pressing button and visibility of effect panel changes
	public void OnPress(bool pressed){

		if(pressed){

			// Code 1 opens the effect panel, code 2 closes it; any other code does nothing.
			if(buttonCode == 1){
				GameObject.Find("PanelFX").GetComponent<UISprite>().alpha = 1.0f;
				GameObject.Find("PanelFXButtonBack").GetComponent<UISprite>().alpha = 1.0f;
				// The shadow is only partly opaque so the scene behind stays visible.
				GameObject.Find("Shadow").GetComponent<UISprite>().alpha = 0.7f;
				//Bool is used for cabel logic
				GLOBAL_VARIABLES.FXPanelCalled = true;
			}

			if(buttonCode == 2){
				GameObject.Find("PanelFX").GetComponent<UISprite>().alpha = 0.0f;
				GameObject.Find("PanelFXButtonBack").GetComponent<UISprite>().alpha = 0.0f;
				GameObject.Find("Shadow").GetComponent<UISprite>().alpha = 0.0f;
				//Bool is used for cabel logic
				GLOBAL_VARIABLES.FXPanelCalled = false;
			}

		}

	}
}

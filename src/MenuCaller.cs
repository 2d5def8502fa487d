using UnityEngine;

//Starts the animation of slider
public class MenuCaller : MonoBehaviour {

	//Panell which contains all playlist
	public UISprite menuPanel;

	//Variable to store slider state
	private bool activeState = false;	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//When you press the HandleSection HALF OPEN/HALF CLOSE STATE and slider animation start to play
	public void OnPress(bool pressed){
		// Only the press edge toggles; the release is ignored, so one tap flips the panel once.
		if(pressed){
			if(!activeState){
			// The panel is shown or hidden by alpha only, so its widgets stay in the scene.
			menuPanel.alpha = 1;
			activeState = true;
			}
			else{
			menuPanel.alpha = 0;
			activeState = false;
			}
		}
	}
}

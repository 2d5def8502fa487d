using UnityEngine;
//This script changes number of preset by press the arrow buttons in sequencer
public class ArrowForSeqPreset : MonoBehaviour {
	
	//Setter for determinate which arrow is pressed
	public int arrowCode;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Only the press edge acts; the release is ignored.
	/// </summary>
	void OnPress(bool pressed){

		if(pressed){
	                  
			// An ad is requested on each arrow press.
			AMEvents.Ad.Interstitial.ShowInterstitial();
			
			//Change preset number first
			transform.parent.transform.parent.GetComponent<PresetChangeScript>().ChangeClip();
			
			//Then change a name of a preset to a texture on a scene
			// Runs after ChangeClip so the label shows the new preset.
			transform.parent.FindChild("PresetName").GetComponent<PresetName>().ChangeName();
			}
		}
}

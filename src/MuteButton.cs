using UnityEngine;
//Logic for buttons switching on and off
public class MuteButton : MonoBehaviour {
	
	//Logic for mute button
	public static bool Mute;

	// Use this for initialization
	void Start () {	

	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnPress(bool pressed){
		
	
				if(pressed){
					if(!Mute)
					{
					// Flips on press; the release is ignored.
					Mute = true;
				}
					else{
					Mute = false;
					}
					GameObject.Find("Harvester_DM").GetComponent<Mixer>().mute = Mute;
				}
	      	
	}
}

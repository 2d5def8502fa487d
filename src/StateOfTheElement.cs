using UnityEngine;

//State of a pressable element: every press switches it on or off and raises an event for the scripts which wait for it
public class StateOfTheElement : MonoBehaviour {

	//Is the element switched on
	public bool ElementIsActive;
	//Raised on every switch, the script which reads it puts it down
	public bool EVENT_ACTIVE;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Only the press edge switches; the release is ignored
	public void OnPress(bool pressed){
		if(pressed){
			ElementIsActive = !ElementIsActive;
			EVENT_ACTIVE = true;
		}
	}
}

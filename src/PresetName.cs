using UnityEngine;

//This script shows the name of the clip which is chosen on its line of the sequencer
public class PresetName : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Arrows call it after they changed the clip number
	public void ChangeName(){
		//The sound logic of a line is two levels up: PresetN > Controls > PresetName
		PresetChangeScript lineSound = transform.parent.parent.GetComponent<PresetChangeScript>();
		if(lineSound.ClipNumber == 1)
			GetComponent<UILabel>().text = lineSound.Clip1.name;
		else
			GetComponent<UILabel>().text = lineSound.Clip2.name;
	}
}

using UnityEngine;
//This script is for if you have one hunder or so audiosourses in a Mixer which comes at the start up of an app and in need to load a character
public class PianoMixerStarter : MonoBehaviour {

	//We loading all mixer "tracks" by tags to a Mixer controller
	void Start () {
		GameObject[] soundSources = GameObject.FindGameObjectsWithTag ("Sounder");
		for(int i = 0; i < soundSources.Length; i++){
					// Every object tagged Sounder is added to the Mixer on PianoHarvester at
					// start.
					GameObject.Find("PianoHarvester").GetComponent<Mixer>().AddAudioSourceGameobject(soundSources[i]);
		}			
}
	
	// Update is called once per frame
	void Update () {
	
	}
}

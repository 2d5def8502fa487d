using UnityEngine;

//This script is a keyboard of twelve keys, it loads a set of sounds to its keys
public class A12KeysScr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//The keys are the audio sources below the keyboard, the n-th key takes the n-th sound
	public void Update_key_sounds(AudioClip[] sounds){
		AudioSource[] keys = gameObject.GetComponentsInChildren<AudioSource>(true);
		for(int n = 0; n < keys.Length; n++){
			keys[n].clip = sounds[n];
		}
	}
}

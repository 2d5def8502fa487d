using UnityEngine;

//A sound line of the sequencer, it holds the objects with the line's audio sources
public class Linescr : MonoBehaviour {

	//Sound objects of this line, ConnectDMToMixer drives them while the cable is on
	public GameObject[] Obj_clone;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

//This script is main core for sound logic 
public class PresetChangeScript : MonoBehaviour {

	//There are 2 musical packs to meet at the scene at the same time and you heear them comming without any stoping. 
	public AudioClip Clip1;
	/// <summary>
	/// ClipNumber 1 selects Clip1; any other value selects Clip2.
	/// </summary>
	public AudioClip Clip2;

	//Below we get a clip number which chousen by user in preset panel
	public int ClipNumber;

	//It needs for a correct change of a clipnumber and its massive logic
	private int savedClipNumber;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	   //Compare number of a presentClipNumber with its previous number, by correct number determinator (not two times)
		if(savedClipNumber != ClipNumber){
			//Switch between the two AudioClips, Clip1 and Clip2	
			if(ClipNumber == 1)
				GetComponent<AudioSource>().clip = Clip1;
			else
				GetComponent<AudioSource>().clip = Clip2;

			// The clip is reassigned only when the number changes; it starts with the next Play.
			savedClipNumber = ClipNumber;
		}
}
	
	//PUBLIC SCRIPT FOR CHANGING THE CLIP. ARROWS CALL IT Preset+i
	public void ChangeClip(){
		//Switch between two values 1 and 2
		if(ClipNumber == 1)
			ClipNumber = 2;
		else
			ClipNumber = 1;
	}
}

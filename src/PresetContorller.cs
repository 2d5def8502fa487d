using UnityEngine;
//This script will help you to switch between sprites of the playlist
public class PresetContorller : MonoBehaviour {
	//Just public multilayer class variable does what it says in the name
	public static int choosedPresetNumber;

	//To collect sprites information
	public Sprite ActiveSprite;
	/// <summary>
	/// Read by PresetButtonScript for the sprite name of each line button.
	/// </summary>
	public Sprite InactiveSprite;

	// Use this for initialization
	void Start () {
		//By default we have first playlist line active first
		choosedPresetNumber = 1;
	}
	
	// Update is called once per frame
	void Update () {
	}

}

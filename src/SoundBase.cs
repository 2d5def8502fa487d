using UnityEngine;

/// <summary>
/// Holds twelve clip arrays; the names pair into six numbered presets of two each.
/// </summary>
public class SoundBase : MonoBehaviour {

//This script holds the musical tracks of all presets

	//Seter for a user to change a preset of music
	public static int PresetNumber;
	
	//Sounds of all music pachs
	public AudioClip[] Preset11 = new AudioClip[12];
	public AudioClip[] Preset12 = new AudioClip[12];
	public AudioClip[] Preset21 = new AudioClip[12];
	public AudioClip[] Preset22 = new AudioClip[12];
	public AudioClip[] Preset31 = new AudioClip[12];
	public AudioClip[] Preset32 = new AudioClip[12];
	public AudioClip[] Preset41 = new AudioClip[12];
	public AudioClip[] Preset42 = new AudioClip[12];
	public AudioClip[] Preset51 = new AudioClip[12];
	public AudioClip[] Preset52 = new AudioClip[12];
	public AudioClip[] Preset61 = new AudioClip[12];
	public AudioClip[] Preset62 = new AudioClip[12];

	// Use this for initialization
	void Start () {

		// PresetNumber is static, so every scene load resets it to 1.
		PresetNumber = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

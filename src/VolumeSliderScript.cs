using UnityEngine;

//Logic makes in update as in PitchSliderScript beside it: the sequencer's volume slider drives the volume of all pianos(clips)
public class VolumeSliderScript : MonoBehaviour {

	//Volume of channel 4 which was given last while the cabel is on
	public static float savedVolumeValueCabelOn;
	//Raised by the mute and solo buttons to give the volume again
	public static bool changeThis;
	//Service value to determinate the change of a slider
	private float savedVolumeValue;
	//Link to the slider
	private UISlider MyOwnSlider;

	// Use this for initialization
	void Start () {
		//We need it to compare the changes
		MyOwnSlider = gameObject.GetComponent<UISlider>();
		savedVolumeValue = MyOwnSlider.value;
	}
	
	// Update is called once per frame
	void Update () {

		//we determinate the change of values from a slider value, the slider is ignored while the cabel is on
		if(savedVolumeValue != MyOwnSlider.value && !GLOBAL_VARIABLES.cabelSeqOn){
			for(int i = 1; i <= 5; i++){
				GameObject.Find("Preset"+i).GetComponent<AudioSource>().volume = MyOwnSlider.value;
			}
			savedVolumeValue = MyOwnSlider.value;
		}

		//While the cabel is on, channel 4 of the mixer gives the volume
		if(GLOBAL_VARIABLES.cabelSeqOn){
			Transform chanel = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB");
			float volume = 0;
			if(chanel.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().chanelHaveSound)
				volume = chanel.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value * GameObject.Find("MasterVolume").GetComponent<UISlider>().value;
			if(savedVolumeValueCabelOn != volume || changeThis){
				for(int i = 1; i <= 5; i++){
					GameObject.Find("Preset"+i).GetComponent<AudioSource>().volume = volume;
				}
				savedVolumeValueCabelOn = volume;
				changeThis = false;
			}
		}
		//While the cabel is off, 2 (out of the slider's range) makes the next plug give channel 4's volume, as SoloButton does
		else savedVolumeValueCabelOn = 2f;
	}
}

using UnityEngine;

//Logic makes in update due to a values needs to sync at the moment. We put it on a first Line Anchor(Songline)
public class PitchSliderScript : MonoBehaviour {

	//As all values absolute they need to be compered when AdditionalPlugins slider comes into action
	//PitchSlider service value as it is a slider, it changes itself in a value
	private float savedPitchValue;
	//Link to butts of all sliders
	private UISlider MyOwnSlider;
	//Service values to store value
	private float savedPitchValueCabelOn;
	private float savedPanValueCabelOn;


	// Use this for initialization
	void Start () {
		//We need it to compare the changes
		MyOwnSlider = gameObject.GetComponent<UISlider>();
		// The starting value is stored so the first frame does not count as a change.
		savedPitchValue = MyOwnSlider.value;
	}
	
	// Update is called once per frame
	void Update () {

		//we determinate the change of values from a slider value
		if(savedPitchValue != MyOwnSlider.value){

			//We take all pianos(clips) and plyng with value to make it works
			for(int i = 1; i <= 5; i++){		
				// When cabelSeqOn is set, this slider is ignored and Line Anchor4's faders drive
				// pitch instead.
				if(!GLOBAL_VARIABLES.cabelSeqOn){
				//Get the link to the slider
				MyOwnSlider = gameObject.GetComponent<UISlider>();
				//Add pitch value which is comes from the slider by .5
		GameObject.Find("Preset"+i).GetComponent<AudioSource>().pitch = MyOwnSlider.value + 0.5f;
				//Refresh service value to determinate changes in a slider
				savedPitchValue = MyOwnSlider.value;
				}		
			}
		}

		//We take value from slider to modify like a equalizer inside a cabel plugin controll
		if(GLOBAL_VARIABLES.cabelSeqOn){
			
			//Get the value from a pitch slider and modify this note by value + 0.5
			if(savedPitchValueCabelOn != GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pitch").GetComponent<UIFader>().value){
				for(int i = 1; i <= 5; i++){
					float temp = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pitch").GetComponent<UIFader>().value;
					GameObject.Find("Preset"+i).GetComponent<AudioSource>().pitch = temp + 0.5f;
				}
				savedPitchValueCabelOn = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pitch").GetComponent<UIFader>().value;
			}
			//Get the value from a pan slider and modify this note by value(value - 0.5 * 2) * -1
			if(savedPanValueCabelOn != GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pan").GetComponent<UIFader>().value){
				for(int i = 1; i <= 5; i++){
					float temp = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pan").GetComponent<UIFader>().value;
					// Fader 0..1 maps to pan 1..-1, reversed: 0 is full right, 0.5 centre.
					GameObject.Find("Preset"+i).GetComponent<AudioSource>().panStereo = (temp - 0.5f) * 2 * -1; 
				}
				savedPanValueCabelOn = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pan").GetComponent<UIFader>().value;
			}
		}
	}
}

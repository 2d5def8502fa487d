using UnityEngine;

//This script is a main playlist for a global script (LoopingSystemRoot) in update(), and it is a service sequencer but on a main panel of seq
public class PlayButtonSeq : MonoBehaviour {
	
	//Public tool to determinate the PLAY act by this
	public static bool playStarted;
	
	//This is for the comparing the time in Update and a tick of a tempo, at the fisrt step we take beginning musical amount
	private double tickTimer;
	/// <summary>
	/// Step runs 1 to 8 and always names the next element to play.
	/// </summary>
	public int step;
	
	//We need it to refresh to a first note
	private bool refreshOnceTriggerActive;
	// Use this for initialization
	void Start () {
		
		step = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
		//When you press and hold the play button you active the sequencer, HOLD right now, just for a sake of an example
		if(GetComponent<StateOfTheElement>().EVENT_ACTIVE){
			// EVENT_ACTIVE is consumed here, so state changes are read once.
			if(GetComponent<StateOfTheElement>().ElementIsActive){
				playStarted = true;
			} else {
				playStarted = false;
				tickTimer = 0;
			}
			GetComponent<StateOfTheElement>().EVENT_ACTIVE = false;
		}
		
		if(playStarted){
			
			//Count the time for our activation, this is for a fisrt section, we need first time amaunt for a tempo		
			tickTimer += 1.01 * Time.deltaTime;
			if(tickTimer >= BPMScript.timeForTick){
				// Resetting to zero discards overshoot, so ticks drift a little late at low frame
				// rates.
				tickTimer = 0;
				//Sync colors of a Sequencer Widget
				ColorThisColoumn(step);
				step ++;
				// Wraps after Elem8 back to Elem1.
				if(step == 9)
					step = 1;
			}
			
			refreshOnceTriggerActive = true;
			
		} else {
			//When the play button goes down, we comming into a section below to refresh our matrix(sequencer) on down state
			if(refreshOnceTriggerActive){
				// On stop, the last lit column is restored: Elem(step-1), or Elem8 when step is
				// back at 1.
				for(int i = 1; i <= 5; i++) {	
					//Service logic for a not coloring the matrix white, it's comes from a not clicked state and makes our pianoroll element(2d Dot) white
					if(PresetContorller.choosedPresetNumber == i){
						//Check if it is Not a doubled case, when it is Not a doubled case when it is two Doted step where we hears one step like 111or2 11110213
						if(step != 1){
							// The chosen line only gets its colour back; its lights stay visible.
							GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step - 1)).transform.GetChild(0).GetComponent<UISprite>().color = GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step - 1)).GetComponent<DotsScript>().savedColor;
					
						} else {
							//Here is a doubled case, when it is two Doted step where we hears one step like 111or2 11110213	
							GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").transform.GetChild(0).GetComponent<UISprite>().color = GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").GetComponent<DotsScript>().savedColor;

						}
					}
					//This case are for every other Line of pinoroll, where colors doesn't matter
					else {
						if(step != 1){
						GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step - 1)).transform.GetChild(0).GetComponent<UISprite>().color = GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step - 1)).GetComponent<DotsScript>().savedColor;
						// Other lines also get hidden lights.
						GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step - 1)).transform.GetChild(0).GetComponent<UISprite>().alpha = 0;
						
					} else {	
							GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").transform.GetChild(0).GetComponent<UISprite>().color = GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").GetComponent<DotsScript>().savedColor;
							GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").transform.GetChild(0).GetComponent<UISprite>().alpha = 0;
					}
					}
				}
				// Stopping always restarts the sequence from the first step.
				step = 1;
				tickTimer = 0;
				// Reset runs once per stop, not every frame while stopped.
				refreshOnceTriggerActive = false;
			}
		}
	}
	//A sync function to make steps clear while a playng process
	private void ColorThisColoumn(int step_num){
		// Clears the previous column, lights the current one yellow, then plays that step for each
		// line.
		for(int i = 1; i <= 5; i++) {	
			//Check if it is Not a doubled case, when it is Not a doubled case when it is two Doted step where we hears one step like 111or2 11110213
			if(step_num != 1){
				if(PresetContorller.choosedPresetNumber == i){
				GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step_num - 1)).transform.GetChild(0).GetComponent<UISprite>().color = GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step_num - 1)).GetComponent<DotsScript>().savedColor;
				}else {
					GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step_num - 1)).transform.GetChild(0).GetComponent<UISprite>().color = GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step_num - 1)).GetComponent<DotsScript>().savedColor;	
					GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+(step_num - 1)).transform.GetChild(0).GetComponent<UISprite>().alpha = 0;
				}
			} else {
			//Here is a doubled case, when it is two Doted step where we hears one step like 111or2 11110213	
					if(PresetContorller.choosedPresetNumber == i){
							GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").transform.GetChild(0).GetComponent<UISprite>().color = GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").GetComponent<DotsScript>().savedColor;
					}else {
							//Change the color for a pianoroll
							GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").transform.GetChild(0).GetComponent<UISprite>().color = GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").GetComponent<DotsScript>().savedColor;	
							//Hide the light from a pianoroll
							GameObject.Find("LineWidget"+i).transform.FindChild("Elem8").transform.GetChild(0).GetComponent<UISprite>().alpha = 0;
					}
			}
			//Step switch
			GameObject.Find("LineWidget"+i).transform.FindChild("Elem"+step_num).transform.GetChild(0).GetComponent<UISprite>().color = new Vector4(1,1,0,1);
			//PlaySound
			PlaySoundIfElementActive(i,step_num);
		}
	}
	private void PlaySoundIfElementActive(int line_num, int step_num){
		// Line n plays through the AudioSource on Presetn.
		GameObject obj = GameObject.Find("LineWidget" + line_num).transform.FindChild("Elem"+step_num).gameObject;
		if(obj.GetComponent<StateOfTheElement>().ElementIsActive) 
			GameObject.Find("Preset"+line_num).GetComponent<AudioSource>().Play();
	}
}

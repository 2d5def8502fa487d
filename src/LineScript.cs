using UnityEngine;

//Line of the playlist: shows the chosen sound in the slider and plays it
public class LineScript : MonoBehaviour {

	//Setting the musical style and music name
	public string lineMusicStyle;
	/// <summary>
	/// Set per line by RecordListSystem.CreateLine from its label arrays, before Start runs.
	/// </summary>
	public string lineMusicName;
	public AudioClip soundLine;

	//Private variables
	private UILabel musicStyle;
	private UILabel musicName;
	private GameObject MenuCaller;
	private AudioSource soundEngine;
	
	// Use this for initialization
	void Start () {

		//Fill the empty variables with correct data 
		
		musicName =	transform.parent.parent.parent.FindChild("VerticalSliderB").FindChild("VerticalSliderB_button").FindChild("LabelPr").GetComponent<UILabel>();
		// All four lookups walk three parents up, so the line must sit exactly three levels below
		// the panel holding VerticalSliderB and MenuCaller.
		musicStyle = transform.parent.parent.parent.FindChild("VerticalSliderB").FindChild("VerticalSliderB_button").FindChild("LabelSt").GetComponent<UILabel>();
		MenuCaller = transform.parent.parent.parent.FindChild("MenuCaller").gameObject;
		soundEngine = transform.parent.parent.parent.FindChild("VerticalSliderB").FindChild("VerticalSliderB_button").GetComponent<AudioSource>();
			
		}
	
	// Update is called once per frame
	void Update () {
	
	}

	// How script work when you press the RecordInformation(Line) in the list of a pianoroll
	void OnPress(bool pressed){
		
		if(pressed){

			// An interstitial is requested on every press, before the selection is applied.
			AMEvents.Ad.Interstitial.ShowInterstitial();

			//Fills the UI slider with name and type of music
			musicName.text = lineMusicName;
			musicStyle.text = lineMusicStyle;

			//Checks current status of a music-box engine and switch the music for a chousen piano
			if(soundEngine.isPlaying){
			// A playing source is restarted so the new clip is heard at once; a stopped one only
			// takes the clip and stays silent.
			soundEngine.Stop();
			soundEngine.clip = soundLine;
			soundEngine.Play();
			}
			else soundEngine.clip = soundLine;

			//Tells for slider to open a list after selection of a musical piece
			MenuCaller.GetComponent<MenuCaller>().OnPress(true);			
			
			//Calm the mouse after selection and switches off the player sound when need
			MenuCaller.GetComponent<ButtonPressScript>().OnPress(true);
			// Press then release is simulated so the button ends in its released state.
			MenuCaller.GetComponent<ButtonPressScript>().OnPress(false);
			MenuCaller.GetComponent<StateOfTheElement>().OnPress(true);
			MenuCaller.GetComponent<StateOfTheElement>().OnPress(false);

			//Sync musicbox on the play_button to play the same drum
			if(soundEngine.isPlaying){
			// Only engines already playing are restarted, so all of them begin their clips
			// together with the newly chosen sound.
			GameObject[] soundEngines = GameObject.FindGameObjectsWithTag("ButtonEngine");
			for(int i = 0; i < soundEngines.Length; i++){
				if(soundEngines[i].GetComponent<AudioSource>().isPlaying){
				soundEngines[i].GetComponent<AudioSource>().Stop();
				soundEngines[i].GetComponent<AudioSource>().Play();
				}
			}			
			}
		} 
	}
}

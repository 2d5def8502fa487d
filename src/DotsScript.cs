using UnityEngine;

//The sequencer logic makes in a Update() of this script and in a Dots widget script. It is a dots controled logic. It is a double control due to matrix of dot
//has a one start function and we must to sync from SOMWHERE the logic to a Play button on a seq.
public class DotsScript : MonoBehaviour {
	

	//Dimentions of a matrix
	public int column;
	public int row; 

	//Logic for dots color
	public Color savedColor;
	public Color blueColor;

	//This is a service logic, if user will change the sequencer at the moment
	private int savedPresetNumber;

	// Use this for initialization
	void Start () {

		//This will categorise a data in a matrix
		//Filling the colomns
		for(int i = 1; i <= 5; i++){					
			// Column and row come from object names, so renaming LineWidgetN or ElemN leaves them
			// at 0.
			if(gameObject.transform.parent.name == "LineWidget"+i){
				column = i;					
			}
		}
		//Filling the rows
		for(int i = 1; i <= 8; i++){
			if(gameObject.transform.name == "Elem"+i){
				row = i;					
			}
		}

		//Logic for the selected element
		savedColor = gameObject.transform.FindChild("Light").GetComponent<UISprite>().color;
	    // Both colours start as the light's editor colour.
	    blueColor = savedColor;
	
		//Hide the selection for dots
		gameObject.transform.FindChild("Light").GetComponent<UISprite>().alpha = 0;
	}

	//Conditions for two chousen sequencers and setting a matrix ON and OFF
	void Update () {
	
		//Refreshing when you make a quick change between presets
		if(savedPresetNumber != PresetContorller.choosedPresetNumber){
			// Runs once per preset change, not every frame.
			savedPresetNumber = PresetContorller.choosedPresetNumber;	
      	
	     //Sync for the quick change
		if(transform.parent.name == "LineWidget" + PresetContorller.choosedPresetNumber){
		// The chosen line shows all its lights; others hide theirs except the one just played.
		transform.GetChild(0).GetComponent<UISprite>().alpha = 1;}
   	   else{

		//This will prevent a play button switching to dissapear in a second sequencer		
		int tempStepCopy = GameObject.Find("PlayButton").GetComponent<PlayButtonSeq>().step;

		// Step already points past the lit element, hence the minus one.
		if(transform.name != "Elem" + (tempStepCopy-1)){
		transform.GetChild(0).GetComponent<UISprite>().alpha = 0;}

		}
		
	}

	
}

}

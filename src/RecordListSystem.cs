using UnityEngine;

//This script is creating the dynamic list in GUI
public class RecordListSystem : MonoBehaviour {
	
	//This prefab will be multypled by this script
	public GameObject LinePrefab;
	/// <summary>
	/// Its local y gives the first line's vertical position.
	/// </summary>
	public GameObject StartLineObj;
	
	//Service variable for correct line setuping
	private float FIRST_ELEM_COORD_X;
	private float FIRST_ELEM_COORD_Y;
	private int LINE_HEIGHT;
	/// <summary>
	/// Static, so the value is shared across every instance and survives scene reloads.
	/// </summary>
	public static int LineCounter = 0;
	public GameObject LastLine;
	
	//Service array for labels of lines
	private string[] loopLabelPr;
	private string[] loopLabelSt;
	
	// Use this for initialization
	void Start () {

	    //These strings are for page fill
			loopLabelSt = new string[]{"DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP"};
									
			// Both arrays hold 30 entries and must stay index-aligned: entry n of each describes
			// the same loop.
			loopLabelPr = new string[]{"BASS 1", "BASS 2", "BASS 3", "BASS 4", "DRUM 1", "DRUM 2", "SYNTH 1", "SYNTH 2", "SYNTH 3", "SYNTH 4", 						
									"BASS 1", "BASS 2", "BASS 3", "BASS 4", "DRUM 1", "DRUM 2", "SYNTH 1", "SYNTH 2", "SYNTH 3", "SYNTH 4",
									"BASS 1", "BASS 2", "DRUM 1", "DRUM 2", "SUBB 1", "SYNTH 1", "SYNTH 2", "SYNTH 3", "SYNTH 4", "SYNTH 5"};

			//Firts line centering
			FIRST_ELEM_COORD_Y = transform.GetChild(0).transform.localPosition.y;
			// Uses the first child's x, so this object needs at least one child before Start.
			FIRST_ELEM_COORD_X = transform.GetChild(0).transform.localPosition.x;
		
			//This will help us to setup around normal line distance
			LINE_HEIGHT = LinePrefab.GetComponent<UIWidget>().height;
		
			//Creating the lines of the list, we can make a large list if we want
			for(int h = 0; h < 30; h++){
			// One line for each of the 30 loops.
			CreateLine(h);	
			}
					
			//Sometimes does't work outside when you open a scene, this fixes the bug in unity's engine particullary
			GetComponent<UIScrollView>().ResetPosition();
			

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	//Creating new lines with personal music types and names
	public GameObject CreateLine(int counter){
		// Each new line is placed relative to LastLine, so lines must be created in order.
		GameObject newLine = NGUITools.AddChild( gameObject, LinePrefab);
		if(LastLine == null){
				//The first line is put at the position of the start line
				newLine.transform.localPosition = new Vector3
				(FIRST_ELEM_COORD_X,StartLineObj.transform.localPosition.y,0);
			} else {
				//Every next line goes one line height below the last one
				newLine.transform.localPosition = new Vector3
				(FIRST_ELEM_COORD_X,LastLine.transform.localPosition.y - LINE_HEIGHT,0);
			}
		
		//Fill it with informative music type and name
		newLine.GetComponent<UILabel>().text = loopLabelSt[counter] + "  " + loopLabelPr[counter];
		newLine.GetComponent<LineScript>().lineMusicName = loopLabelPr[counter];
		newLine.GetComponent<LineScript>().lineMusicStyle = loopLabelSt[counter];
		//Here we take a music from a pool to work with it
		newLine.GetComponent<LineScript>().soundLine = transform.parent.parent.FindChild("VerticalSliderB").FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().soundBase[counter];
	
		LastLine = newLine;
		//Return  thi for future
		return newLine;
	}
}

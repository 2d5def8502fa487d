using UnityEngine;

//Main massive for a second mode of a application
public class MainMassive : MonoBehaviour {

	//To sort out control
	public static int[,] DotsMassive;
	//For patterns
	public static int[,] DotsMassive1;
	/// <summary>
	/// Each array is 5 lines by 8 steps, matching LineWidget1-5 and Elem1-8.
	/// </summary>
	public static int[,] DotsMassive2;
	public static int[,] DotsMassive3;
	public static int[,] DotsMassive4;

	

	// Use this for initialization
	void Start () {
	
		//This one is for a pianoroll
		DotsMassive = new int[5,8];

		//Patterns for the second mode of an application
		DotsMassive1 = new int[5,8];
		// Static and recreated in Start, so any saved patterns are cleared on scene load.
		DotsMassive2 = new int[5,8];
		DotsMassive3 = new int[5,8];
		DotsMassive4 = new int[5,8];
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}

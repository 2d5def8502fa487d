using UnityEngine;

//This script will increase or decrease the number of a BPM rate, by pressing an arrows
public class ArrowsForBPM : MonoBehaviour {
	
	//This script will check what button in a user's hands
	public int arrowCode;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Steps of 5 keep the tempo within 60 to 180 from a start of 100.
	/// </summary>
	void OnPress(bool pressed){
		
		if(pressed){
			
			//When it is a left direction, we decrease number by one step equals to 5
			if(arrowCode == 1)
				if(BPMScript.BPM_Value > 60)
					BPMScript.BPM_Value -= 5;
				
			// The checks are before the step, so the value stops at each limit.
			if(arrowCode == 2)
				//When it is a right direction, we increase number by one step equals to 5
				if(BPMScript.BPM_Value < 180)
					BPMScript.BPM_Value += 5;
		
		}
	}
}

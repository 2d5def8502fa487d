using UnityEngine;

//This script measures the time between two notes of the piano, DinamicObjectStart reads and restarts it
public class TimerLenght : MonoBehaviour {

	public static bool startTimer;
	public static float timeToNextNote;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//The time goes on while the timer is started
		if(startTimer)
			timeToNextNote += Time.deltaTime;
	}
}

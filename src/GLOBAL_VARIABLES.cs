/*
 * Holds static state shared by the screen scripts: the current view code, a fade step and timer,
 * and cable flags. Start resets them to the sequencer view, a +0.1 fade step, an idle timer and
 * both cables off.
 */
using UnityEngine;

public class GLOBAL_VARIABLES : MonoBehaviour {

    public static float alphaValue;
    public static float deltaAlpha;
    public static float timer;
    public static bool timerActive;
    public static int sceneCode;
    public static bool cabelPianoOn;
    public static bool cabelSeqOn;

    public static bool FXPanelCalled;
    public static bool GO = false;

    // Use this for initialization
    void Start () {
        sceneCode = 1;
        alphaValue = 0;
        deltaAlpha = 0.1f;

        timer = 0;
        timerActive = false;


        cabelPianoOn = false;
        cabelSeqOn = false;
        
    }
	// Update is called once per frame
	void Update () {

        if (GO)
        {
            if (cabelSeqOn) {

            }
             

            if (cabelPianoOn) {

            }
        }
        
    }
}

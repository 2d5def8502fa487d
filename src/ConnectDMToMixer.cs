/*
 * Routes the sequencer's sound through mixer channel 4 while GLOBAL_VARIABLES.cabelSeqOn is set.
 * Every frame it walks Line1 to Line8, and each cloned object's AudioSource copies channel 4's
 * volume, pan and pitch. Volume is channel 4's slider times the master slider. It is 0 when that
 * channel has no sound because it is muted or silenced by a solo.
 */
using UnityEngine;

public class ConnectDMToMixer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (GLOBAL_VARIABLES.cabelSeqOn)
        {
            for (int i = 1; i <= 8; i++)//проходим по звуковым лупам
            {
                GameObject[] lineObj = GameObject.Find("Line" + i).GetComponent<Linescr>().Obj_clone;// вытягиваем массив объектов с аудиосорсами звуковых лупов  
                for (int iL = 0; iL < lineObj.Length; iL++)
                {
                    if(GameObject.Find("Line Anchor" + 4).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().chanelHaveSound)
                    {
                        lineObj[iL].GetComponent<AudioSource>().volume = GameObject.Find("Line Anchor" + 4).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value * GameObject.Find("MasterVolume").GetComponent<UISlider>().value;
                    }
                    else
                    {
                        lineObj[iL].GetComponent<AudioSource>().volume = 0;
                    }

                    // Uses the same formulas as ButtonEngine: fader 0.5 gives pan 0 and pitch 1.0.
                    lineObj[iL].GetComponent<AudioSource>().panStereo = setPan(GameObject.Find("Line Anchor" + 4).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pan").GetComponent<UIFader>().value);
                    lineObj[iL].GetComponent<AudioSource>().pitch = setPitch(GameObject.Find("Line Anchor" + 4).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pitch").GetComponent<UIFader>().value);
                }

            }



        }
        
	}

    private float setPan(float pn) //  выставляет значение "панорамы" канала в зависимости от значения поля pan 
    {
        return 2 * (pn - 0.5f);
    }

    private float setPitch(float pch)
    {
        return pch + 0.5f;
    }
}

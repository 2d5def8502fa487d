/*
 * Holds three preset clips per key object and mirrors the fifth channel's controls onto its own
 * AudioSource. Setting the static presetNumber and raising startPresetMethod makes the next Update
 * run ChangePreset once. ChangePreset gives every object tagged k the clip from its own bank.
 * While GLOBAL_VARIABLES.cabelPianoOn is set, each instance copies volume, pan and pitch from the
 * Line Anchor5 controls every frame.
 */
using UnityEngine;

public class PianoPresetBank : MonoBehaviour
{
    public AudioClip preset1;
    public AudioClip preset2;
    public AudioClip preset3;
    /// <summary>
    /// These fields are static, so all instances share them; every instance's Start resets the
    /// number to 1 and the flag to false.
    /// </summary>
    public static int presetNumber;
    public static bool startPresetMethod;

	void Start ()
    {
        presetNumber = 1;
        startPresetMethod = false;
	}
	
	void Update ()
    {
        if (startPresetMethod == true)
        {
            ChangePreset(presetNumber);

            // The first instance to see the flag clears it, so later instances in the same frame
            // skip the reload.
            startPresetMethod = false;
        }

        if (GLOBAL_VARIABLES.cabelPianoOn == true)
        {
            if (GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().chanelHaveSound == true)
            {
                // Volume is the channel slider times the master slider, e.g. 0.5 × 0.8 = 0.4; when
                // the channel has no sound, it is 0.
                gameObject.GetComponent<AudioSource>().volume = GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value * GameObject.Find("MasterVolume").GetComponent<UISlider>().value;
            }
            else
            {
                gameObject.GetComponent<AudioSource>().volume = 0;
            }

            setPan(GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pan").GetComponent<UIFader>().value);
            setPitch(GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("Pitch").GetComponent<UIFader>().value);
        }
	}

    /// <summary>
    /// 1 loads preset1, 2 loads preset2, 3 loads preset3. Any other number changes no clip but
    /// still rewrites the label.
    /// </summary>
    public void ChangePreset(int PN)
    {
        if (PN == 2)
        {
            GameObject[] keys = GameObject.FindGameObjectsWithTag("k");

            for (int n = 0; n < keys.Length; n++)
            {
                keys[n].GetComponent<AudioSource>().clip = keys[n].GetComponent<PianoPresetBank>().preset2;
            }
        }

        if (PN == 1)
        {
            GameObject[] keys = GameObject.FindGameObjectsWithTag("k");

            for (int n = 0; n < keys.Length; n++)
            {
                keys[n].GetComponent<AudioSource>().clip = keys[n].GetComponent<PianoPresetBank>().preset1;
            }
        }

        if (PN == 3)
        {
            GameObject[] keys = GameObject.FindGameObjectsWithTag("k");

            for (int n = 0; n < keys.Length; n++)
            {
                keys[n].GetComponent<AudioSource>().clip = keys[n].GetComponent<PianoPresetBank>().preset3;
            }
        }

        UILabel label = GameObject.Find("PresetLabel").GetComponent<UILabel>();
        // The label shows the static presetNumber, not PN; the two match when the call comes from
        // Update.
        label.text = "" + presetNumber;
    }

    void setPan(float pn)
    {
         // Maps fader 0..1 to pan -1..1: 0 gives full left, 0.5 centre and 1 full right.
         GetComponent<AudioSource>().panStereo = 2*(pn - 0.5f);
    }

    void setPitch(float pch)
    {
         // Fader 0..1 gives pitch 0.5..1.5, and 0.5 on the fader keeps normal pitch.
         GetComponent<AudioSource>().pitch = pch+0.5f;
    }
}

/*
 * Steps the synth through six presets and loads the chosen one into both keyboards. The preset
 * number is a static on SoundBase, so the previous and next buttons that use this script move the
 * same counter. Each preset hands one sound set to Piano1 and a second one to Piano2. It also
 * writes the preset's display name to the PresetLabel text.
 */
using UnityEngine;

public class ChangePresetForSynth : MonoBehaviour {

    /// <summary>
    /// 2 means next and 1 means previous. Any other value only reapplies the current preset.
    /// </summary>
    public int code;
    public GameObject Piano1;
    public GameObject Piano2;
    public GameObject Soundbase;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    void OnPress(bool pressed)
    {
        if(pressed)
        {
            // Shown only on press, not on release.
            AMEvents.Ad.Interstitial.ShowInterstitial();
            if (code == 2)
            {
                // Wraps in 1..6: next from 6 gives 1 and previous from 1 gives 6. For example,
                // pressing next on Dream Synth loads Unison Bass.
                if (SoundBase.PresetNumber < 6)
                    SoundBase.PresetNumber += 1;
                else
                    SoundBase.PresetNumber = 1;
            }

            if (code == 1)
            {
                if (SoundBase.PresetNumber >1)
                    SoundBase.PresetNumber -= 1;
                else
                    SoundBase.PresetNumber = 6;
            }
            
            // Each case pairs PresetN1 with Piano1 and PresetN2 with Piano2. A number outside 1..6
            // matches no case and leaves both keyboards and the label unchanged.
            switch (SoundBase.PresetNumber)
            {
                   
                case 1:
                    Piano1.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset11);

                    Piano2.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset12);
                    GameObject.Find("PresetLabel").GetComponent<UILabel>().text = "Unison Bass";
                    break;
                case 2:
                    Piano1.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset21);

                    Piano2.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset22);
                    GameObject.Find("PresetLabel").GetComponent<UILabel>().text = "Swirling Lead";
                    break;
                case 3:
                    Piano1.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset31);

                    Piano2.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset32);
                    GameObject.Find("PresetLabel").GetComponent<UILabel>().text = "Thick Saw";
                    break;
                case 4:
                    Piano1.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset41);

                    Piano2.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset42);
                    GameObject.Find("PresetLabel").GetComponent<UILabel>().text = "Soft Hoover";
                    break;
                case 5:
                    Piano1.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset51);

                    Piano2.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset52);
                    GameObject.Find("PresetLabel").GetComponent<UILabel>().text = "Mellow Synth";
                    break;
                case 6:
                    Piano1.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset61);

                    Piano2.GetComponent<A12KeysScr>().Update_key_sounds(Soundbase.GetComponent<SoundBase>().Preset62);
                    GameObject.Find("PresetLabel").GetComponent<UILabel>().text = "Dream Synth";
                    break;


            }
        }
    }
}

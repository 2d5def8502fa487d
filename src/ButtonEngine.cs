/*
 * Drives one mixer channel: an AudioSource playing one of thirty loops, with a play toggle,
 * volume, pan, pitch, mute and solo. Each frame Update reads the master slider and the channel's
 * Pan and Pitch faders. It sets volume unless solo handling has blocked it, runs solo handling
 * while the shared click flag is raised, and applies a pending loop change. The two static flags
 * are shared by all five channel instances under Line Anchor1 to Line Anchor5, so one channel's
 * solo changes how every other channel sets its volume.
 */
using UnityEngine;

public class ButtonEngine : MonoBehaviour
{
    public int chanelNumber = 0;

    public bool mute = false;
    public bool solo = false;
    public bool chanelActive = false;

    public int loopNumber = 0;
    /// <summary>
    /// Raised from outside when a solo or mute button is clicked. soloDispatcher clears it once no
    /// channel is soloed.
    /// </summary>
    public static bool clickSoloOrMuteButton = false;
    /// <summary>
    /// While true, Update skips setVolume on every channel, so soloDispatcher alone decides
    /// volumes.
    /// </summary>
    public static bool blockSetVolume = false;
    

    public AudioClip l1;
    public AudioClip l2;
    public AudioClip l3;
    public AudioClip l4;
    public AudioClip l5;
    public AudioClip l6;
    public AudioClip l7;
    public AudioClip l8;
    public AudioClip l9;
    public AudioClip l10;
    public AudioClip l11;
    public AudioClip l12;
    public AudioClip l13;
    public AudioClip l14;
    public AudioClip l15;
    public AudioClip l16;
    public AudioClip l17;
    public AudioClip l18;
    public AudioClip l19;
    public AudioClip l20;
    public AudioClip l21;
    public AudioClip l22;
    public AudioClip l23;
    public AudioClip l24;
    public AudioClip l25;
    public AudioClip l26;
    public AudioClip l27;
    public AudioClip l28;
    public AudioClip l29;
    public AudioClip l30;

    /// <summary>
    /// False when the channel is muted or silenced by a solo. ConnectDMToMixer reads channel 4's
    /// value to silence the sequencer lines.
    /// </summary>
    public bool chanelHaveSound;
    AudioClip soundNumber;
    int soloPressed = 0;
    bool changeLoop = false;

    public AudioClip[] soundBase;
    private string[] loopLabelPr;
    private string[] loopLabelSt;

    private float masterVol;

    private GameObject SoundStateButton;
    // Use this for initialization
    void Start()
    {
        SoundStateButton = transform.FindChild("SoundStateButton").gameObject;
        // The order of l1..l30 fixes loop numbering: loop n plays soundBase[n - 1], so loopNumber
        // must stay in 1..30.
        soundBase = new AudioClip[] { l1, l2, l3, l4, l5, l6, l7, l8, l9, l10, l11, l12, l13, l14, l15, l16, l17, l18, l19, l20, l21, l22, l23, l24, l25, l26, l27, l28, l29, l30 };
        loopLabelSt = new string[] { "DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DNB", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "DUBS", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP", "TRAP" };
        // These labels run parallel to soundBase: indices 0-9 are DNB, 10-19 DUBS and 20-29 TRAP.
        loopLabelPr = new string[] { "BASS 1", "BASS 2", "BASS 3", "BASS 4", "DRUM 1", "DRUM 2", "SYNTH 1", "SYNTH 2", "SYNTH 3", "SYNTH 4", "BASS 1", "BASS 2", "BASS 3", "BASS 4", "DRUM 1", "DRUM 2", "SYNTH 1", "SYNTH 2", "SYNTH 3", "SYNTH 4", "BASS 1", "BASS 2", "DRUM 1", "DRUM 2", "SUBB 1", "SYNTH 1", "SYNTH 2", "SYNTH 3", "SYNTH 4", "SYNTH 5" };
        // Init indexes soundBase, so it must run after the array is built.
        Init();
    }
	// Update is called once per frame
	void Update ()
    {
        // Read first because setVolume and soloDispatcher below use the cached masterVol.
        masterVol = GameObject.Find("MasterVolume").GetComponent<UISlider>().value;
        // The channel's own Pan and Pitch knobs set its pan and pitch.
        setPan(transform.FindChild("Pan").GetComponent<UIFader>().value);
        setPitch(transform.FindChild("Pitch").GetComponent<UIFader>().value);
        
            if (blockSetVolume == false)
            {
                setVolume();
            }

            if (clickSoloOrMuteButton == true)
            {
                soloDispatcher();
            }

            if (changeLoop)
            {
                // Cleared at once, so a change made by NextLoop or PreviousLoop is handled in
                // exactly one frame.
                changeLoop = false;
                ButtonEngine lineEngine;
                // If this channel is active, every other playing channel is stopped and started
                // again from the beginning in the same frame as the new clip.
                for (int i = 1; i <= 5; i++)
                {
                    lineEngine = GameObject.Find("Line Anchor" + i).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>();
                Transform btnSlideTransform = GameObject.Find("Line Anchor" + i).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button");
                    if (lineEngine != gameObject.GetComponent < ButtonEngine>() &&
                        chanelActive == true &&
                        btnSlideTransform.GetComponent<AudioSource>().isPlaying == true)
                    {
                        btnSlideTransform.GetComponent<AudioSource>().Stop();
                        btnSlideTransform.GetComponent<AudioSource>().Play();
                    }
                }
                // With loopNumber 12 this loads soundBase[11], which is l12.
                GetComponent<AudioSource>().clip = soundBase[loopNumber - 1];

                if(chanelActive)
                GetComponent<AudioSource>().Play();

                ChangeTextLoop();
            }

            
    }

    public void OnPress(bool pressed)
    {
        // Runs on both press and release, before the pressed check.
        AMEvents.Ad.Interstitial.ShowInterstitial();
        if (pressed == true)
        {
            if (chanelActive == false) //переключение режима проигрывания лупа
            {
                chanelActive = true;
                transform.FindChild("led").GetComponent<UISprite>().spriteName = "btn_play-mix_on";
                GetComponent<AudioSource>().Play();
                // The sound-state sprite turns active only if the channel is audible at its
                // current volume.
                if (GetComponent<AudioSource>().volume != 0)
                {
                    SoundStateButton.GetComponent<UISprite>().spriteName = SoundStateButton.GetComponent<ButtonPressScript>().ActiveSprite.name;
                }

                //Фикс бага, запускающего только первый луп после перезагрузки сцены
                for (int i = 1; i <= 5; i++)
                {
                    ButtonEngine lineEngine = GameObject.Find("Line Anchor" + i).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>();
                    Transform btnSlideTransform = GameObject.Find("Line Anchor" + i).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button");
                    if (lineEngine != this.GetComponent<ButtonEngine>() && chanelActive == true && btnSlideTransform.GetComponent<AudioSource>().isPlaying == true)
                    {
                        btnSlideTransform.GetComponent<AudioSource>().Stop();
                        btnSlideTransform.GetComponent<AudioSource>().Play();
                    }
                }
            }
            else
            {
                chanelActive = false;
                transform.FindChild("led").GetComponent<UISprite>().spriteName = "btn_play-mix_off";
                GetComponent<AudioSource>().Stop();
                SoundStateButton.GetComponent<UISprite>().spriteName = SoundStateButton.GetComponent<ButtonPressScript>().DiactiveSprite.name;
                
            }
        }
    }
    public void setVolume()// Функция выставляет громкость канала motherTrack в зависимости от положения регулятора loudness и состояния кнопки mute. loudness меняется от 0 до 1.0
    {
    
        if (mute == false)
        {
            // Channel volume is its sibling slider value scaled by master volume, e.g. slider 0.8
            // with master 0.5 gives 0.4.
            GetComponent<AudioSource>().volume = transform.parent.FindChild("VerticalSliderB_slider").GetComponent<UISlider>().value * masterVol;
        chanelHaveSound = true;
        }
        else
        {
            GetComponent<AudioSource>().volume = 0;
        chanelHaveSound = false;
        
    }
    }

    public void soloDispatcher()
    {
        soloPressed = 0;
        // Counts soloed channels among all five, found through each Mute button's parent.
        for (int i = 1; i <= 5; i++)
        {

            if (GameObject.Find("Mute" + i).transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().solo == true)
            {
                soloPressed = soloPressed + 1;


            }


        }

        // If any channel is soloed, soloed channels keep their normal volume. The rest go silent
        // and are marked as having no sound.
        if (soloPressed != 0)
        {
            ButtonEngine.blockSetVolume = true;
            if (solo == true)
            {
                setVolume();
            }
            else
            {
                chanelHaveSound = false;
                GetComponent<AudioSource>().volume = 0;
            }




        }
        else
        {
            // With no solo left, this channel's volume is restored and both shared flags are
            // cleared. Channels updated later in the same frame then run plain setVolume in
            // Update.
            setVolume();
            ButtonEngine.blockSetVolume = false;
            ButtonEngine.clickSoloOrMuteButton = false;
        }

        
    }

    public void NextLoop()
    {
        // Steps forward through 1..30, wrapping from 30 to 1. The clip swap waits for the next
        // Update.
        if (loopNumber < 30)
        {
            loopNumber += 1;
        }
        else
        {
            loopNumber = 1;
        }
        changeLoop = true;
    }

    public void PreviousLoop()
    {
        // Steps back, wrapping from 1 to 30.
        if (loopNumber > 1)
        {
            loopNumber -= 1;
        }
        else
        {
            loopNumber = 30;
        }
        changeLoop = true;
    }

    void ChangeTextLoop()
    {
        // Example: loopNumber 12 reads index 11 and shows BASS 2 and DUBS.
        transform.FindChild("LabelPr").GetComponent<UILabel>().text = loopLabelPr[loopNumber - 1];
        transform.FindChild("LabelSt").GetComponent<UILabel>().text = loopLabelSt[loopNumber - 1];
    }

    private void setPan (float pn) //  выставляет значение "панорамы" канала в зависимости от значения поля pan 
    {
        // A fader value of 0 gives -1 (full left), 0.5 gives 0 (centre) and 1 gives 1 (full
        // right).
        GetComponent<AudioSource>().panStereo = 2 * (pn - 0.5f);
    }

    private void setPitch (float pch)
    {
        // Offset by 0.5, so fader 0.5 gives pitch 1.0 (normal) and fader 0 gives 0.5 (half speed).
        GetComponent<AudioSource>().pitch = pch + 0.5f;

    }

    /// <summary>
    /// Resets the per-channel state and the shared static flags, then loads the clip for loopNumber
    /// without playing it.
    /// </summary>
    void Init()
    {
        chanelActive = false;
        mute = false;
        solo = false;
        blockSetVolume = false;
        changeLoop = false;
        soloPressed = 0;
        clickSoloOrMuteButton = false;
        chanelHaveSound = true;
        GetComponent<AudioSource>().clip = soundBase[loopNumber - 1];
    }
    
}

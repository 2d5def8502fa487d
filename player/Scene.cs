/*
 * Builds the scene in code. Build adds the camera, then the mixer, sequencer, piano and screen
 * objects, each by a slash path whose parent must already exist. Add takes the last segment as the
 * object's name and resolves the rest with Find, which looks up the first segment by name and then
 * steps down by child name or index. Later steps look up objects made earlier, such as
 * MasterVolume and the three screen roots, so the build order matters. Sounds are sine tones made
 * once per name and kept in tones, and objects passed to Prefab are kept in prefabs for spawning.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// What the editor's scene held: the objects that the scripts look up by name, with their
// components and inspector values. Placeholder art: sprites are names, clips are short tones.
public static class Scene
{
    /// <summary>
    /// Prefab objects by name, read by the player's spawn command; a later prefab with the same
    /// name replaces the earlier one.
    /// </summary>
    public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
    /// <summary>
    /// Clips are keyed by name alone, so a second Tone call with a used name returns the first
    /// clip, whatever pitch or length it asks for.
    /// </summary>
    static readonly Dictionary<string, AudioClip> tones = new Dictionary<string, AudioClip>();
    static readonly Color green = new Color(44f / 255f, 1f, 0f);

    public static void Build()
    {
        // BuildScreens must come last, because ChangeSceneScr looks up the three screen roots that
        // the other steps create.
        Add("Camera", new Camera(), new UICamera());
        BuildMixer();
        BuildSequencer();
        BuildPiano();
        BuildScreens();
    }

    // An object path as GameObject.Find takes it; a segment of digits alone is a child index.
    public static GameObject Find(string path)
    {
        // 'Lines/0' finds Lines and then its first child, while 'Line Anchor2/Mute2' steps down by
        // name. Only the first segment goes to GameObject.Find, so names that repeat in the scene,
        // such as arrow_left, Controls and Sound, are reached through an ancestor whose name is
        // unique.
        string[] names = path.Split('/');
        GameObject go = GameObject.Find(names[0]);
        for (int i = 1; go != null && i < names.Length; i++)
        {
            // NumberStyles.None accepts bare digits only, so '-1' or ' 2' count as names, and a
            // child whose name is all digits can only be reached by its index.
            bool isIndex = int.TryParse(names[i], NumberStyles.None, CultureInfo.InvariantCulture, out int index);
            // An index past the last child gives null here, before GetChild is called. A missing
            // name gives null through ?., and the loop stops at the first null.
            if (isIndex && index >= go.transform.childCount)
                return null;
            go = (isIndex ? go.transform.GetChild(index) : go.transform.FindChild(names[i]))?.gameObject;
        }
        return go;
    }

    // Creates the object at path, under the object that the rest of the path names, with these components.
    static GameObject Add(string path, params Component[] components)
    {
        // 'Panel/ChanelAnchor' splits at the last slash into the name ChanelAnchor and the parent
        // path Panel; a path without a slash makes an object with no parent.
        int cut = path.LastIndexOf('/');
        GameObject go = new GameObject(path.Substring(cut + 1));
        if (cut > 0)
            go.transform.parent = Find(path.Substring(0, cut)).transform;
        foreach (Component c in components)
            go.Attach(c);
        return go;
    }

    static GameObject Prefab(GameObject go)
    {
        Host.Prefab(go);
        prefabs[go.name] = go;
        return go;
    }

    /// <summary>
    /// A sprite that carries only a name; the scripts compare and copy sprite names.
    /// </summary>
    static Sprite Sprite(string name) => new Sprite { name = name };

    /// <summary>
    /// Each use here starts the object's sprite on the diactive name. ButtonPressScript switches to
    /// the active name whenever the current name differs from it, so btn_sound-state_off becomes
    /// btn_sound-state_on on the first press and goes back on the second.
    /// </summary>
    static ButtonPressScript Swap(string active, string diactive) => new ButtonPressScript { ActiveSprite = Sprite(active), DiactiveSprite = Sprite(diactive) };

    // A clip of one pitch, made once and kept as an asset.
    static AudioClip Tone(string name, double hz, float seconds)
    {
        if (!tones.TryGetValue(name, out AudioClip clip))
        {
            // At the 44100 Hz output rate a 0.5 s tone has 22050 samples and a 0.2 s tone 8820;
            // each sample is a sine of amplitude 0.5, in one channel.
            int rate = AudioSettings.outputSampleRate, length = (int)(seconds * rate);
            float[] data = new float[length];
            for (int i = 0; i < length; i++)
                data[i] = 0.5f * (float)Math.Sin(2 * Math.PI * hz * i / rate);
            clip = tones[name] = AudioClip.Create(name, length, 1, rate, false, false);
            clip.SetData(data, 0);
        }
        return clip;
    }

    /// <summary>
    /// Equal temperament: each step of n multiplies the frequency by 2^(1/12), so Semitones(110,
    /// 12) is 220 and Semitones(220, 3) is about 261.6.
    /// </summary>
    static double Semitones(double hz, int n) => hz * Math.Pow(2, n / 12.0);

    /// <summary>
    /// Each screen root gets its widget plus two tweens that start disabled, so nothing moves until
    /// a script plays them. Over 0.5 s the scale goes from 1 to 0.3, and the position tween keeps
    /// both from and to at zero.
    /// </summary>
    static Component[] Screen(Component widget) => new Component[]
    {
        widget, new TweenPosition { enabled = false, duration = 0.5f },
        new TweenScale { enabled = false, duration = 0.5f, to = new Vector3(0.3f, 0.3f, 1f) }
    };

    static void BuildMixer()
    {
        // The record line is made and registered as a prefab before the channels, because each
        // channel's RecordListSystem receives it as LinePrefab.
        GameObject line = Prefab(Add("RecordLine", new UILabel { height = 40 }, new LineScript(), new BoxCollider()));
        Add("Panel", Screen(new UIPanel()));
        Add("Panel/ChanelAnchor", new UIWidget { width = 1000 }, new ReplaceMixerChanels());
        string[] parts = { "BASS 1", "BASS 2", "BASS 3", "BASS 4", "DRUM 1" };
        GameObject[] buttons = new GameObject[5];
        for (int i = 1; i <= 5; i++)
        {
            // Each channel's objects are added under Line Anchor i, whose name is unique, so the
            // five copies of VerticalSliderB and its children are told apart by that ancestor.
            string chanel = "Line Anchor" + i, button = chanel + "/VerticalSliderB/VerticalSliderB_button";
            Add("ChanelAnchor/" + chanel, new UIWidget());
            Add(chanel + "/VerticalSliderB");
            ButtonEngine engine = new ButtonEngine { loopNumber = i };
            // ButtonEngine's public fields l1 to l30 are filled by reflection. Field ln plays 110
            // Hz raised n - 1 semitones, so l1 is 110 Hz, l13 is 220 Hz and l30 about 587 Hz. The
            // names loop1 to loop30 repeat for every channel, so all five engines share the same
            // thirty clips.
            for (int n = 1; n <= 30; n++)
                typeof(ButtonEngine).GetField("l" + n).SetValue(engine, Tone("loop" + n, Semitones(110, n - 1), 0.5f));
            // Channel i gets a new component whose type is named Watch plus i plus ch (Watch3ch
            // for channel 3), taken from ButtonEngine's assembly; if that type is absent, GetType
            // returns null and CreateInstance throws.
            Component watch = (Component)Activator.CreateInstance(typeof(ButtonEngine).Assembly.GetType("Watch" + i + "ch"));
            buttons[i - 1] = Add(button, engine, new AudioSource { loop = true }, new BoxCollider(), watch);
            buttons[i - 1].tag = "ButtonEngine";
            Add(button + "/led", new UISprite { spriteName = "btn_play-mix_off" });
            Add(button + "/LabelPr", new UILabel { text = parts[i - 1], color = green });
            Add(button + "/LabelSt", new UILabel { text = "DNB", color = green });
            Add(button + "/SoundStateButton", new UISprite { spriteName = "btn_sound-state_off" }, Swap("btn_sound-state_on", "btn_sound-state_off"));
            Add(button + "/arrow_left", new UISprite { spriteName = "arrow_left" }, new BoxCollider());
            Add(button + "/arrow_right", new UISprite { spriteName = "arrow_right" }, new BoxCollider());
            Add(button + "/Pan", new UIFader { value = 0.5f, angleAt0 = 135f, angleAt1 = -135f }, new BoxCollider());
            Add(button + "/Pitch", new UIFader { value = 0.5f, angleAt0 = 135f, angleAt1 = -135f }, new BoxCollider());
            // Channel 4's meter is named VisualizerY, the other channels' Visualizer.
            string meter = button + (i == 4 ? "/VisualizerY" : "/Visualizer");
            Add(meter, new MiniVisualizer());
            Add(meter + "/Down", new UISprite { spriteName = "meter_down" });
            Add(meter + "/Up", new UISprite { spriteName = "meter_up" });
            Add(chanel + "/VerticalSliderB/VerticalSliderB_slider", new UISlider(), new BoxCollider());
            Add(chanel + "/Mute" + i, new UISprite { spriteName = "btn_mute_off" }, new MuteButtons(), new BoxCollider());
            Add(chanel + "/Solo" + i, new UISprite { spriteName = "btn_solo_off" }, new SoloButton(), new BoxCollider());
            // The list sprite is created hidden (alpha 0) and handed to MenuCaller as menuPanel
            // before it is attached to the List object, so both refer to the same widget.
            UISprite list = new UISprite { spriteName = "list", alpha = 0f };
            Add(chanel + "/MenuCaller", new UISprite { spriteName = "btn_list_off" }, new MenuCaller { menuPanel = list },
                Swap("btn_list_on", "btn_list_off"), new StateOfTheElement(), new BoxCollider());
            Add(chanel + "/List", list);
            // StartLineObj is set after the Add call because it needs the StartLine object that
            // the call creates under Scroll.
            RecordListSystem records = new RecordListSystem { LinePrefab = line };
            Add(chanel + "/List/Scroll", records, new UIScrollView());
            records.StartLineObj = Add(chanel + "/List/Scroll/StartLine", new UIWidget());
        }
        // MasterVolume must come before SoundOnOff, whose OnOffButton looks it up by name as
        // volumeSlider.
        Add("Panel/MasterVolume", new UISlider(), new BoxCollider());
        Add("Panel/PlayAll", new UISprite { spriteName = "btn_play-all" }, new MainPlayButton { chanels = buttons }, new BoxCollider());
        Add("Panel/SoundOnOff", new UISprite { spriteName = "btn_sound_on" },
            new OnOffButton { OnState = Sprite("btn_sound_on"), OffState = Sprite("btn_sound_off"), volumeSlider = Find("MasterVolume").GetComponent<UISlider>() }, new BoxCollider());
        // As with the channel lists, the hidden menu sprite is handed to MenuButton first, then
        // attached to Menu under MenuButton.
        UISprite menu = new UISprite { spriteName = "menu", alpha = 0f };
        Add("Panel/MenuButton", new UISprite { spriteName = "btn_menu", depth = 12 }, new MenuButton { menu = menu }, new StateOfTheElement(), new BoxCollider());
        Add("MenuButton/Menu", menu);
        // buttonCode 1 is the FX button and 2 its back button; the FX panel and the back button
        // start hidden.
        Add("Panel/FXButton", new UISprite { spriteName = "btn_fx" }, new PanelFXCallScript { buttonCode = 1 }, new BoxCollider());
        Add("Panel/PanelFX", new UISprite { spriteName = "panel_fx", alpha = 0f });
        Add("Panel/PanelFXButtonBack", new UISprite { spriteName = "btn_back", alpha = 0f }, new PanelFXCallScript { buttonCode = 2 }, new BoxCollider());
        Add("Panel/Shadow", new UISprite { spriteName = "shadow", alpha = 0f });
    }

    static void BuildSequencer()
    {
        Add("PanelDM", Screen(new UISprite { spriteName = "panel_dm", alpha = 0f }));
        for (int i = 1; i <= 5; i++)
        {
            // Five rows of eight dots; each dot starts on dot_off, toggles to dot_on and back on
            // presses, and carries a Light child.
            Add("PanelDM/LineWidget" + i);
            for (int g = 1; g <= 8; g++)
            {
                Add("LineWidget" + i + "/Elem" + g, new UISprite { spriteName = "dot_off" }, new StateOfTheElement(), Swap("dot_on", "dot_off"), new DotsScript(), new BoxCollider());
                Add("LineWidget" + i + "/Elem" + g + "/Light", new UISprite { spriteName = "dot_light", color = new Color(0.2f, 0.6f, 1f) });
            }
        }
        GameObject[] presets = new GameObject[5];
        for (int i = 1; i <= 5; i++)
        {
            string preset = "Preset" + i;
            // Preset i gets tones 2i and 2i + 1 semitones above 220 Hz, so Preset1 has A at about
            // 246.9 Hz and B at 261.6 Hz. PresetName shows Clip1's name when ClipNumber is 1,
            // which is why the label starts with Clip1's name.
            PresetChangeScript sounds = new PresetChangeScript { ClipNumber = 1, Clip1 = Tone(preset + " A", Semitones(220, 2 * i), 0.2f), Clip2 = Tone(preset + " B", Semitones(220, 2 * i + 1), 0.2f) };
            // VolumeSliderScript finds Preset1 to Preset5 by name and sets the volume of their
            // AudioSources, and the same five objects become Harvester_DM's channel_sources.
            presets[i - 1] = Add("PanelDM/" + preset, new AudioSource(), sounds);
            Add(preset + "/Controls");
            Add(preset + "/Controls/ArrowLeft", new UISprite { spriteName = "arrow_left" }, new ArrowForSeqPreset { arrowCode = 1 }, new BoxCollider());
            Add(preset + "/Controls/ArrowRight", new UISprite { spriteName = "arrow_right" }, new ArrowForSeqPreset { arrowCode = 2 }, new BoxCollider());
            // PresetName climbs two parents to reach PresetChangeScript, so it has to stay at
            // PresetN/Controls/PresetName.
            Add(preset + "/Controls/PresetName", new UILabel { text = sounds.Clip1.name }, new PresetName());
        }
        Add("PanelDM/PlayButton", new UISprite { spriteName = "btn_play_off" }, new PlayButtonSeq(), new StateOfTheElement(), Swap("btn_play_on", "btn_play_off"), new BoxCollider());
        Add("PanelDM/BPM", new BPMScript());
        // The BPM and pattern labels start at 100 and 1; for both, arrowCode 1 is on the left
        // arrow and 2 on the right.
        Add("BPM/BPMNumber", new UILabel { text = "100" });
        Add("BPM/BPMDown", new UISprite { spriteName = "arrow_left" }, new ArrowsForBPM { arrowCode = 1 }, new BoxCollider());
        Add("BPM/BPMUp", new UISprite { spriteName = "arrow_right" }, new ArrowsForBPM { arrowCode = 2 }, new BoxCollider());
        Add("PanelDM/PatternWindow", new PatternScr());
        Add("PatternWindow/PatternNumber", new UILabel { text = "1" });
        Add("PatternWindow/PatternDown", new UISprite { spriteName = "arrow_left" }, new ArrowsForPattern { arrowCode = 1 }, new BoxCollider());
        Add("PatternWindow/PatternUp", new UISprite { spriteName = "arrow_right" }, new ArrowsForPattern { arrowCode = 2 }, new BoxCollider());
        // Line buttons 1 to 5 get personalPresetNumber 1 to 5, and only button 1's sprite starts
        // as btn_line_on.
        Add("PanelDM/Lines", new PresetContorller { ActiveSprite = Sprite("btn_line_on"), InactiveSprite = Sprite("btn_line_off") });
        for (int i = 1; i <= 5; i++)
        {
            Add("Lines/LineButton" + i, new PresetButtonScript { personalPresetNumber = i }, new BoxCollider());
            Add("Lines/LineButton" + i + "/Button", new UISprite { spriteName = i == 1 ? "btn_line_on" : "btn_line_off" });
        }
        Add("PanelDM/PitchSlider", new UISlider(), new PitchSliderScript(), new BoxCollider());
        Add("PanelDM/VolumeSlider", new UISlider(), new VolumeSliderScript(), new BoxCollider());
        Add("PanelDM/SeqMute", new UISprite { spriteName = "btn_mute_off" }, new MuteButton(), new BoxCollider());
        Add("PanelDM/Table", new TableScr(), new StartSeq());
        // Eight sound lines. Each Linescr's Obj_clone is set after its Line object is added,
        // because Line i/Sound needs that parent, and it holds that one Sound object.
        for (int i = 1; i <= 8; i++)
        {
            Linescr line = new Linescr();
            Add("PanelDM/Line" + i, line);
            line.Obj_clone = new[] { Add("Line" + i + "/Sound", new AudioSource()) };
        }
        Add("PanelDM/Harvester_DM", new Mixer { channel_sources = presets });
        Add("PanelDM/DMPanelBackground", new UISprite { spriteName = "dm_background", width = 1700 }, new EnterPositionForElementsDM());
        for (int i = 1; i <= 16; i++)
            Add("DMPanelBackground/Key" + i, new UISprite { spriteName = "key" });
    }

    static void BuildPiano()
    {
        Add("PianoBackground", Screen(new UISprite { spriteName = "piano_background", alpha = 0f }));
        // SoundBase fields Preset11 to Preset62 (first digit 1 to 6, second 1 or 2) get twelve
        // clips each by reflection. Clip n + 1 of field Preset p k is 130.8 × k Hz raised n + p
        // semitones, so Preset11's first clip is about 138.6 Hz and Preset12's about 277.2 Hz.
        // Their names, such as 'Preset11 1', differ from the sequencer's 'Preset1 A', so the tone
        // cache keeps them apart.
        SoundBase bank = new SoundBase();
        for (int p = 1; p <= 6; p++)
            for (int k = 1; k <= 2; k++)
            {
                AudioClip[] clips = new AudioClip[12];
                for (int n = 0; n < 12; n++)
                    clips[n] = Tone("Preset" + p + k + " " + (n + 1), Semitones(130.8 * k, n + p), 0.2f);
                typeof(SoundBase).GetField("Preset" + p + k).SetValue(bank, clips);
            }
        GameObject soundBase = Add("PianoBackground/SoundBase", bank);
        GameObject piano1 = Add("PianoBackground/Piano1", new A12KeysScr());
        GameObject piano2 = Add("PianoBackground/Piano2", new A12KeysScr());
        string[] notes = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };
        // Keys are added from C to B, the order of the bank's arrays, and they are the only audio
        // sources under each keyboard, which A12KeysScr fills by position. Piano1's keys start on
        // Preset11, are tagged k and carry three extra sets built from 261.6, 523.2 and 1046.4 Hz;
        // Piano2's keys start on Preset12 and are tagged Sounder.
        for (int n = 0; n < 12; n++)
        {
            Add("Piano1/" + notes[n], new AudioSource { clip = bank.Preset11[n] }, new PianoPresetBank
            {
                preset1 = Tone("preset1 " + notes[n], Semitones(261.6, n), 0.2f),
                preset2 = Tone("preset2 " + notes[n], Semitones(523.2, n), 0.2f),
                preset3 = Tone("preset3 " + notes[n], Semitones(1046.4, n), 0.2f)
            }).tag = "k";
            Add("Piano2/" + notes[n], new AudioSource { clip = bank.Preset12[n] }).tag = "Sounder";
        }
        // Both arrows hold the same two keyboards and sound bank; code 1 is on the left arrow and
        // 2 on the right.
        Add("PianoBackground/SynthPrev", new UISprite { spriteName = "arrow_left" }, new ChangePresetForSynth { code = 1, Piano1 = piano1, Piano2 = piano2, Soundbase = soundBase }, new BoxCollider());
        Add("PianoBackground/SynthNext", new UISprite { spriteName = "arrow_right" }, new ChangePresetForSynth { code = 2, Piano1 = piano1, Piano2 = piano2, Soundbase = soundBase }, new BoxCollider());
        Add("PianoBackground/PresetLabel", new UILabel { text = "Unison Bass" });
        Add("PianoBackground/PianoHarvester", new Mixer(), new PianoMixerStarter());
        Add("PianoBackground/TimerLenght", new TimerLenght());
        // Note is made as a root object and registered as a prefab, so 'spawn Note' instantiates
        // it.
        Prefab(Add("Note", new UISprite { spriteName = "note" }, new DinamicObjectStart()));
    }

    static void BuildScreens()
    {
        // ChangeSceneScr looks up PanelDM, Panel and PianoBackground by name here, which needs the
        // three earlier build steps.
        Add("GlobalVal", new GLOBAL_VARIABLES(), new MainMassive(), new ChangeSceneScr { Seq = Find("PanelDM"), Mix = Find("Panel"), Piano = Find("PianoBackground") });
        string[] screens = { "ToSeq", "ToMixer", "ToPiano" };
        // sceneCode follows the array, ToSeq 1, ToMixer 2 and ToPiano 3, and each sprite is named
        // btn_ plus the object's name.
        for (int i = 1; i <= 3; i++)
            Add(screens[i - 1], new UISprite { spriteName = "btn_" + screens[i - 1] }, new ChangeSceneButtons { sceneCode = i }, new BoxCollider());
        Add("NextScreen", new UISprite { spriteName = "btn_right-2_normal" }, new GoToPianoScene(), new BoxCollider());
        Add("PrevScreen", new UISprite { spriteName = "btn_left-2_normal" }, new GoToMixerScene(), new BoxCollider());
        Add("BG_texture", new UITexture { width = 1200 });
        Add("ButtonToAllElements", new UISprite { spriteName = "btn_mx-sw-all_disabled" }, new CommonTweenScale { sceneCode = 1 }, new BoxCollider());
        string[] colliders = { "MixerPanelCollider", "PianoPanelCollider", "DMCollider" };
        // elementCode follows the array: MixerPanelCollider 1, PianoPanelCollider 2, DMCollider 3.
        for (int i = 1; i <= 3; i++)
            Add(colliders[i - 1], new UISprite { spriteName = "frame" }, new BackToElementWindow { elementCode = i }, new BoxCollider());
        // The cables start hidden. Each Plug has only EnterCabel and a collider, cabelCode 1 under
        // the sequencer cable and 2 under the piano cable.
        Add("CableToSeq", new UISprite { spriteName = "seq-off", alpha = 0f });
        Add("CableToSeq/Plug", new EnterCabel { cabelCode = 1 }, new BoxCollider());
        Add("CableToPiano", new UISprite { spriteName = "piano-off", alpha = 0f });
        Add("CableToPiano/Plug", new EnterCabel { cabelCode = 2 }, new BoxCollider());
        Add("ConnectDMToMixer", new ConnectDMToMixer());
    }
}

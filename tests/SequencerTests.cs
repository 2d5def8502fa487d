/*
 * Drives the sequencer screen with Run commands and checks step toggling, playback timing, tempo
 * limits, line and sound choice, patterns, sliders and muting. Tempo, mute and the chosen line are
 * read from static fields, and saved steps from the shared DotsMassive table.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SequencerTests : SceneTest
{
    /// <summary>
    /// Colour a step's light takes while its column is being played.
    /// </summary>
    static readonly Color yellow = new Color(1f, 1f, 0f);

    [Fact]
    public void PressTogglesAStep()
    {
        Run("press LineWidget1/Elem3");
        Assert.True(Get<StateOfTheElement>("LineWidget1/Elem3").ElementIsActive);
        Assert.Equal("dot_on", Get<UISprite>("LineWidget1/Elem3").spriteName);
        Run("press LineWidget1/Elem3");
        Assert.False(Get<StateOfTheElement>("LineWidget1/Elem3").ElementIsActive);
        Assert.Equal("dot_off", Get<UISprite>("LineWidget1/Elem3").spriteName);
    }

    [Fact]
    public void PlayLightsOneColumnEveryTickAndPlaysActiveSteps()
    {
        // At 100 BPM, 35 frames after Play leave step at 1 and the 36th frame advances it, so one
        // tick spans 36 frames here.
        Run("press LineWidget2/Elem1", "press PlayButton", "frames 35");
        Assert.Equal(1, Get<PlayButtonSeq>("PlayButton").step);
        Run("frames 1");
        Assert.Equal(2, Get<PlayButtonSeq>("PlayButton").step);
        // Step now holds the next column, while column 1 is lit and only Preset2, the line whose
        // first step was set, sounds.
        Assert.Equal(yellow, Get<UISprite>("LineWidget1/Elem1/Light").color);
        Assert.True(Get<AudioSource>("Preset2").isPlaying);
        Assert.False(Get<AudioSource>("Preset1").isPlaying);
        // One more tick moves the light to column 2 and returns column 1 to its saved colour.
        Run("frames 36");
        Assert.Equal(yellow, Get<UISprite>("LineWidget1/Elem2/Light").color);
        Assert.Equal(Get<DotsScript>("LineWidget1/Elem1").savedColor, Get<UISprite>("LineWidget1/Elem1/Light").color);
        // Stopping resets step to 1 and restores the lit column's colour.
        Run("press PlayButton", "frames 1");
        Assert.Equal(1, Get<PlayButtonSeq>("PlayButton").step);
        Assert.Equal(Get<DotsScript>("LineWidget1/Elem2").savedColor, Get<UISprite>("LineWidget1/Elem2/Light").color);
    }

    [Fact]
    public void AFasterTempoShortensTheTick()
    {
        // Four presses take the tempo from 100 to 120, so the 36-frame tick shrinks by 100/120 to
        // 30 frames: step changes on frame 30, not 29.
        Run("press BPMUp", "press BPMUp", "press BPMUp", "press BPMUp", "frames 1", "press PlayButton", "frames 29");
        Assert.Equal(1, Get<PlayButtonSeq>("PlayButton").step);
        Run("frames 1");
        Assert.Equal(2, Get<PlayButtonSeq>("PlayButton").step);
    }

    [Fact]
    public void TempoStepsByFiveAndStaysWithin60To180()
    {
        Run("press BPMUp", "frames 1");
        Assert.Equal(105, BPMScript.BPM_Value);
        Assert.Equal("105", Get<UILabel>("BPM/BPMNumber").text);
        // From 105, fifteen presses reach 180; the other five are held at the limit.
        for (int n = 0; n < 20; n++)
            Run("press BPMUp");
        Assert.Equal(180, BPMScript.BPM_Value);
        // Twenty-four presses reach 60 from 180 and the rest are held; the label only shows the
        // new value after a frame.
        for (int n = 0; n < 30; n++)
            Run("press BPMDown");
        Run("frames 1");
        Assert.Equal(60, BPMScript.BPM_Value);
        Assert.Equal("60", Get<UILabel>("BPM/BPMNumber").text);
    }

    [Fact]
    public void ChoosingALineSwapsButtonsShowsItsLightsAndSavesItsSteps()
    {
        Run("press LineWidget2/Elem4", "press Lines/LineButton2", "frames 1");
        Assert.Equal("btn_line_on", Get<UISprite>("Lines/LineButton2/Button").spriteName);
        Assert.Equal("btn_line_off", Get<UISprite>("Lines/LineButton1/Button").spriteName);
        Assert.Equal(1f, Get<UISprite>("LineWidget2/Elem1/Light").alpha);
        Assert.Equal(0f, Get<UISprite>("LineWidget1/Elem1/Light").alpha);
        Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 0, 0 }, new[] { 0, 1, 2, 3, 4, 5, 6, 7 }.Select(g => MainMassive.DotsMassive[1, g]));
    }

    [Fact]
    public void ArrowsSwitchALinesSoundAndItsName()
    {
        Run("press Preset1/Controls/ArrowRight", "frames 1");
        Assert.Equal(2, Get<PresetChangeScript>("Preset1").ClipNumber);
        Assert.Equal("Preset1 B", Get<AudioSource>("Preset1").clip.name);
        Assert.Equal("Preset1 B", Get<UILabel>("Preset1/Controls/PresetName").text);
        // A second press wraps back to the first clip, so Preset1 cycles through two sounds.
        Run("press Preset1/Controls/ArrowRight", "frames 1");
        Assert.Equal("Preset1 A", Get<AudioSource>("Preset1").clip.name);
        Assert.Equal("Preset1 A", Get<UILabel>("Preset1/Controls/PresetName").text);
    }

    [Fact]
    public void PatternsKeepTheirStepsAndWrap()
    {
        Run("press LineWidget1/Elem2", "press PatternUp");
        Assert.Equal("2", Get<UILabel>("PatternWindow/PatternNumber").text);
        // Pattern 2 starts empty; going back to pattern 1 restores its step.
        Assert.False(Get<StateOfTheElement>("LineWidget1/Elem2").ElementIsActive);
        Run("press PatternDown");
        Assert.Equal("1", Get<UILabel>("PatternWindow/PatternNumber").text);
        Assert.True(Get<StateOfTheElement>("LineWidget1/Elem2").ElementIsActive);
        Assert.Equal("dot_on", Get<UISprite>("LineWidget1/Elem2").spriteName);
        // Patterns wrap: down from 1 gives 4 and up from 4 gives 1.
        Run("press PatternDown");
        Assert.Equal("4", Get<UILabel>("PatternWindow/PatternNumber").text);
        Run("press PatternUp");
        Assert.Equal("1", Get<UILabel>("PatternWindow/PatternNumber").text);
    }

    [Fact]
    public void PitchAndVolumeSlidersSetEveryLinesSound()
    {
        Run("slide PitchSlider 0.7", "slide VolumeSlider 0.5", "frames 1");
        for (int i = 1; i <= 5; i++)
        {
            // Both sliders apply the same values to all five lines, compared to three decimal
            // places.
            Assert.Equal(1.2f, Get<AudioSource>("Preset" + i).pitch, 3);
            Assert.Equal(0.5f, Get<AudioSource>("Preset" + i).volume, 3);
        }
    }

    [Fact]
    public void SeqMuteSilencesTheSequencer()
    {
        // The 37 frames let a tick with an active step pass while muted.
        Run("press LineWidget1/Elem1", "press PlayButton", "press SeqMute", "frames 37");
        Assert.True(MuteButton.Mute);
        Assert.Equal(0f, Get<Mixer>("Harvester_DM").level);
        Run("press SeqMute", "frames 2");
        Assert.False(MuteButton.Mute);
        Assert.True(Get<Mixer>("Harvester_DM").level > 0);
    }

    [Fact]
    public void StartsOnLineOneStepOneAt100BpmPatternOne()
    {
        Assert.Equal(1, PresetContorller.choosedPresetNumber);
        Assert.Equal(1, PresetNumberSave.choosedPreset);
        Assert.Equal(1, Get<PlayButtonSeq>("PlayButton").step);
        Assert.Equal(100, BPMScript.BPM_Value);
        Assert.Equal(0.6, BPMScript.timeForTick, 3);
        Assert.Equal("1", Get<UILabel>("PatternWindow/PatternNumber").text);
    }

    [Fact]
    public void KeysAreLaidOutAcrossTheBackground()
    {
        // The 16 keys sit 100 apart, from -793.33 for Key1 to 706.67 for Key16.
        for (int i = 1; i <= 16; i++)
            Near(-793.33f + 100f * (i - 1), Scene.Find("Key" + i).transform.localPosition.x);
    }
}

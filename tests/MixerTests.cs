using UnityEngine;
using Xunit;

public class MixerTests : SceneTest
{
    [Fact]
    public void PressPlaysTheChannelsLoopAndPressAgainStopsIt()
    {
        Run("press " + Chanel(1));
        Assert.Equal("btn_play-mix_on", Get<UISprite>(Chanel(1) + "/led").spriteName);
        Assert.True(Get<AudioSource>(Chanel(1)).isPlaying);
        Assert.Equal("loop1", Get<AudioSource>(Chanel(1)).clip.name);
        Run("press " + Chanel(1));
        Assert.Equal("btn_play-mix_off", Get<UISprite>(Chanel(1) + "/led").spriteName);
        Assert.False(Get<AudioSource>(Chanel(1)).isPlaying);
    }

    [Fact]
    public void LoopsStepWithTheirLabelsAndWrapBothWays()
    {
        // The 30 loops wrap both ways: loop1 → loop2, back twice → loop1 → loop30, then next →
        // loop1.
        Run("send " + Chanel(1) + " NextLoop", "frames 1");
        Assert.Equal("loop2", Get<AudioSource>(Chanel(1)).clip.name);
        Assert.Equal("BASS 2", Get<UILabel>(Chanel(1) + "/LabelPr").text);
        Run("send " + Chanel(1) + " PreviousLoop", "send " + Chanel(1) + " PreviousLoop", "frames 1");
        Assert.Equal("loop30", Get<AudioSource>(Chanel(1)).clip.name);
        Assert.Equal("SYNTH 5", Get<UILabel>(Chanel(1) + "/LabelPr").text);
        Assert.Equal("TRAP", Get<UILabel>(Chanel(1) + "/LabelSt").text);
        Run("send " + Chanel(1) + " NextLoop", "frames 1");
        Assert.Equal("loop1", Get<AudioSource>(Chanel(1)).clip.name);
    }

    [Fact]
    public void TheListHoldsAllThirtyLoopsAndPicksOne()
    {
        Run("press Line Anchor1/MenuCaller");
        Assert.Equal(1f, Get<UISprite>("Line Anchor1/List").alpha);
        // Thirty entries named 1 to 30, plus one other child of Scroll.
        Assert.Equal(31, Scene.Find("Line Anchor1/List/Scroll").transform.childCount);
        // Style and name are separated by two spaces.
        Assert.Equal("DNB  BASS 1", Get<UILabel>("Line Anchor1/List/Scroll/1").text);
        Assert.Equal("TRAP  SYNTH 5", Get<UILabel>("Line Anchor1/List/Scroll/30").text);
        // Picking an entry loads that loop onto the channel and hides the list.
        Run("press Line Anchor1/List/Scroll/30");
        Assert.Equal("SYNTH 5", Get<UILabel>(Chanel(1) + "/LabelPr").text);
        Assert.Equal("TRAP", Get<UILabel>(Chanel(1) + "/LabelSt").text);
        Assert.Equal("loop30", Get<AudioSource>(Chanel(1)).clip.name);
        Assert.Equal(0f, Get<UISprite>("Line Anchor1/List").alpha);
    }

    [Fact]
    public void ChannelVolumeIsItsSliderTimesMasterVolume()
    {
        Run("slide " + Slider(1) + " 0.5", "slide MasterVolume 0.8", "frames 1");
        // 0.5 slider × 0.8 master = 0.4.
        Assert.Equal(0.4f, Get<AudioSource>(Chanel(1)).volume, 3);
    }

    [Fact]
    public void MuteSilencesTheChannelUntilPressedAgain()
    {
        Run("press Line Anchor2/Mute2", "frames 1");
        // Volumes lists channels 1 to 5 in order, and only channel 2 is muted.
        Assert.Equal(new[] { 1f, 0f, 1f, 1f, 1f }, Volumes());
        Assert.Equal("btn_mute_on", Get<UISprite>("Line Anchor2/Mute2").spriteName);
        Run("press Line Anchor2/Mute2", "frames 1");
        Assert.Equal(1f, Get<AudioSource>(Chanel(2)).volume);
    }

    [Fact]
    public void SoloKeepsOnlySoloedChannelsUntilAllAreReleased()
    {
        // While any channel is soloed, only soloed channels keep their volume. Releasing the last
        // solo restores all five.
        Run("press Line Anchor3/Solo3", "frames 1");
        Assert.Equal(new[] { 0f, 0f, 1f, 0f, 0f }, Volumes());
        Run("press Line Anchor5/Solo5", "frames 1");
        Assert.Equal(new[] { 0f, 0f, 1f, 0f, 1f }, Volumes());
        Run("press Line Anchor3/Solo3", "frames 1");
        Assert.Equal(new[] { 0f, 0f, 0f, 0f, 1f }, Volumes());
        Run("press Line Anchor5/Solo5", "frames 1");
        Assert.Equal(new[] { 1f, 1f, 1f, 1f, 1f }, Volumes());
    }

    [Fact]
    public void PanAndPitchKnobsSetTheChannelsSound()
    {
        // A +100 drag turns pan fully right (1), and a -40 drag on pitch gives 0.8.
        Run("drag " + Chanel(2) + "/Pan 0 100", "drag " + Chanel(2) + "/Pitch 0 -40", "frames 1");
        Assert.Equal(1f, Get<UIFader>(Chanel(2) + "/Pan").value);
        Assert.Equal(-135f, Scene.Find(Chanel(2) + "/Pan").transform.localRotation.eulerAngles.z);
        Assert.Equal(1f, Get<AudioSource>(Chanel(2)).panStereo, 3);
        Assert.Equal(0.8f, Get<AudioSource>(Chanel(2)).pitch, 3);
    }

    [Fact]
    public void LevelMeterRisesWhilePlayingAndFallsBackWhenStopped()
    {
        // Three frames are enough for the meter to rise. Sixty frames after stopping let it fall
        // back to zero or below.
        Run("press " + Chanel(1), "frames 3");
        Assert.True(Get<UISprite>(Chanel(1) + "/Visualizer/Up").topAnchor.relative > 0);
        Run("press " + Chanel(1), "frames 60");
        Assert.True(Get<UISprite>(Chanel(1) + "/Visualizer/Up").topAnchor.relative <= 0);
    }

    [Fact]
    public void PlayAllStartsAndStopsEveryChannel()
    {
        // Channel 2 is already playing, so PlayAll is expected to start every channel rather than
        // toggle each one.
        Run("press " + Chanel(2), "press PlayAll");
        for (int i = 1; i <= 5; i++)
            Assert.True(Get<AudioSource>(Chanel(i)).isPlaying);
        Run("press PlayAll");
        for (int i = 1; i <= 5; i++)
            Assert.False(Get<AudioSource>(Chanel(i)).isPlaying);
    }

    [Fact]
    public void APrefPressesItsChannelOnce()
    {
        // A pref of 1 presses the channel once and is reset to 0, so it does not press again on
        // later frames.
        Run("pref Chanel2 1", "frames 1");
        Assert.True(Get<AudioSource>(Chanel(2)).isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("Chanel2"));
    }

    [Fact]
    public void ChannelsAreLaidOutAcrossTheirAnchor()
    {
        for (int i = 1; i <= 5; i++)
        {
            // Anchors are 192.31 apart starting from -382.35, so anchor 5 sits near 386.89. Near
            // allows ±0.05.
            Near(-382.35f + 192.31f * (i - 1), Scene.Find("Line Anchor" + i).transform.localPosition.x);
            Assert.Equal(205, Get<UIWidget>("Line Anchor" + i).width);
        }
    }

    [Fact]
    public void SoundOnOffTogglesMasterVolume()
    {
        Run("press SoundOnOff", "frames 1");
        Assert.Equal(0f, Get<UISlider>("MasterVolume").value);
        Assert.Equal("btn_sound_off", Get<UISprite>("SoundOnOff").spriteName);
        Run("press SoundOnOff", "frames 1");
        Assert.Equal(1f, Get<UISlider>("MasterVolume").value);
        Assert.Equal("btn_sound_on", Get<UISprite>("SoundOnOff").spriteName);
    }

    [Fact]
    public void MenuButtonOpensAndClosesTheMenu()
    {
        Run("press MenuButton");
        Assert.Equal(1f, Get<UIWidget>("MenuButton/Menu").alpha);
        // Depth is 17 while the menu is open and 12 when it is closed.
        Assert.Equal(17, Get<UISprite>("MenuButton").depth);
        Run("press MenuButton");
        Assert.Equal(0f, Get<UIWidget>("MenuButton/Menu").alpha);
        Assert.Equal(12, Get<UISprite>("MenuButton").depth);
    }

    [Fact]
    public void EffectPanelOpensAndCloses()
    {
        Run("press FXButton");
        Assert.Equal(new[] { 1f, 1f, 0.7f }, new[] { Get<UISprite>("PanelFX").alpha, Get<UISprite>("PanelFXButtonBack").alpha, Get<UISprite>("Shadow").alpha });
        Run("press PanelFXButtonBack");
        Assert.Equal(new[] { 0f, 0f, 0f }, new[] { Get<UISprite>("PanelFX").alpha, Get<UISprite>("PanelFXButtonBack").alpha, Get<UISprite>("Shadow").alpha });
    }
}

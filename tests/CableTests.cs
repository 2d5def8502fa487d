using System.Linq;
using UnityEngine;
using Xunit;

public class CableTests : SceneTest
{
    static readonly Color red = new Color(235f / 255f, 20f / 255f, 0f);

    [Fact]
    public void SequencerCableTakesChannelFourAndGivesItBack()
    {
        // Channel 4 is playing and muted before the cable goes in, so the checks below show that
        // plugging stops its loop and carries the mute over to the presets.
        Run("send " + Chanel(4) + " NextLoop", "press " + Chanel(4), "press Line Anchor4/Mute4", "frames 1", "press CableToSeq/Plug", "frames 2");
        Assert.Equal("seq-on", Get<UISprite>("CableToSeq").spriteName);
        Assert.All(Enumerable.Range(1, 5), i => Assert.Equal(0f, Get<AudioSource>("Preset" + i).volume));
        Assert.Equal(new[] { "SEQ", "INP" }, new[] { Get<UILabel>(Chanel(4) + "/LabelPr").text, Get<UILabel>(Chanel(4) + "/LabelSt").text });
        Assert.Equal(red, Get<UILabel>(Chanel(4) + "/LabelPr").color);
        Assert.False(Get<AudioSource>(Chanel(4)).isPlaying);
        // This calls player directly because Run fails on any output, and a blocked touch is
        // expected to report one.
        Assert.Contains("touch blocked", player.Run("press " + Chanel(4)));
        Run("press CableToSeq/Plug");
        Assert.Equal("seq-off", Get<UISprite>("CableToSeq").spriteName);
        Assert.Equal(new[] { "DRUM 1", "DNB" }, new[] { Get<UILabel>(Chanel(4) + "/LabelPr").text, Get<UILabel>(Chanel(4) + "/LabelSt").text });
        Assert.Equal(new Color(44f / 255f, 1f, 0f), Get<UILabel>(Chanel(4) + "/LabelSt").color);
        Run("press " + Chanel(4));
        Assert.True(Get<AudioSource>(Chanel(4)).isPlaying);
    }

    [Fact]
    public void WhileTheSequencerCableIsInChannelFourDrivesTheSequencer()
    {
        // Volume 0.5 slider × 0.8 master = 0.4, a -100 pan drag gives -1 on the line sounds, and a
        // +40 pitch drag gives 1.2.
        Run("press CableToSeq/Plug", "frames 1", "slide " + Slider(4) + " 0.5", "slide MasterVolume 0.8", "drag " + Chanel(4) + "/Pan 0 -100", "drag " + Chanel(4) + "/Pitch 0 40", "frames 1");
        for (int i = 1; i <= 8; i++)
        {
            AudioSource sound = Get<AudioSource>("Line" + i + "/Sound");
            Assert.Equal(new[] { 0.4f, -1f, 1.2f }, new[] { sound.volume, sound.panStereo, sound.pitch });
        }
        for (int i = 1; i <= 5; i++)
        {
            AudioSource preset = Get<AudioSource>("Preset" + i);
            Assert.Equal(new[] { 0.4f, 1f, 1.2f }, new[] { preset.volume, preset.panStereo, preset.pitch });
        }
        // At 100 BPM a tick is 0.6 s, which is 36 frames at 60 fps. Waiting 38 frames lets the
        // first step sound and the channel-4 meter move.
        Run("press LineWidget1/Elem1", "press PlayButton", "frames 38");
        Assert.True(Get<UISprite>(Chanel(4) + "/VisualizerY/Up").topAnchor.relative > 0);
        Run("press Line Anchor4/Mute4", "frames 1");
        Assert.Equal(0f, Get<AudioSource>("Line1/Sound").volume);
        Assert.Equal(0f, Get<AudioSource>("Preset1").volume);
    }

    [Fact]
    public void PianoCableTakesChannelFiveForTheKeys()
    {
        Run("press CableToPiano/Plug", "slide " + Slider(5) + " 0.5", "drag " + Chanel(5) + "/Pan 0 100", "frames 1");
        Assert.Equal("piano-on", Get<UISprite>("CableToPiano").spriteName);
        Assert.Equal(new[] { "PIANO", "INP" }, new[] { Get<UILabel>(Chanel(5) + "/LabelPr").text, Get<UILabel>(Chanel(5) + "/LabelSt").text });
        // Each key gets slider 0.5 × default master 1 = 0.5 and full-right pan from the +100 drag.
        Assert.All(GameObject.FindGameObjectsWithTag("k"), key => Assert.Equal(new[] { 0.5f, 1f, 1f }, new[] { key.GetComponent<AudioSource>().volume, key.GetComponent<AudioSource>().panStereo, key.GetComponent<AudioSource>().pitch }));
        Run("press CableToPiano/Plug");
        Assert.Equal("piano-off", Get<UISprite>("CableToPiano").spriteName);
        Assert.Equal("DRUM 1", Get<UILabel>(Chanel(5) + "/LabelPr").text);
    }

    [Fact]
    public void TheSequencerIsHeardOnlyThroughItsMixerWhileAStepSounds()
    {
        Assert.Equal(5, Get<Mixer>("Harvester_DM").num_channels);
        Run("press LineWidget1/Elem1", "press PlayButton", "frames 37");
        Assert.True(Get<Mixer>("Harvester_DM").level > 0);
        Assert.True(Get<AudioSource>("Preset1").isPlaying);
        // The preset plays but its own spectrum stays at zero, so the sound is measured only
        // through the mixer level.
        Assert.All(Get<AudioSource>("Preset1").GetSpectrumData(64, 0, FFTWindow.BlackmanHarris), bin => Assert.Equal(0f, bin));
        Run("frames 30");
        Assert.Equal(0f, Get<Mixer>("Harvester_DM").level);
    }

    [Fact]
    public void SourcesAddedAtRunTimeAreSummedIntoTheLevel()
    {
        Mixer mixer = Get<Mixer>("Harvester_DM");
        // Constant sources of 0.25 and 0.5 in one hierarchy give 5 + 2 = 7 channels and a level of
        // 0.25 + 0.5 = 0.75.
        GameObject hierarchy = Constant(new GameObject("Added"), 0.25f);
        Constant(new GameObject("Half"), 0.5f).transform.parent = hierarchy.transform;
        mixer.AddHierarchyWithAudioSources(hierarchy);
        Run("frames 2");
        Assert.Equal(7, mixer.num_channels);
        Assert.Equal(0.75f, mixer.level, 3);
        mixer.channel_levels[6] = 0.5f;
        mixer.AddAudioSourceGameobject(Constant(new GameObject("Quarter"), 0.25f));
        Run("frames 2");
        Assert.Equal(0.75f, mixer.level, 3);
    }

    [Fact]
    public void A51OutputIsMixedOnAllItsChannels()
    {
        // Speaker mode is set before FreshStart so the scene starts in 5.1. The finally block
        // restores stereo for the tests after this one.
        AudioSettings.speakerMode = AudioSpeakerMode.Mode5point1;
        try
        {
            FreshStart();
            Run("press LineWidget1/Elem1", "press PlayButton", "frames 37");
            Assert.True(Get<Mixer>("Harvester_DM").level > 0);
        }
        finally
        {
            AudioSettings.speakerMode = AudioSpeakerMode.Stereo;
        }
    }

    /// <summary>
    /// This loops a 4096-sample mono clip holding one value, so the source's level is that value on
    /// every frame.
    /// </summary>
    static GameObject Constant(GameObject go, float value)
    {
        AudioClip clip = AudioClip.Create("constant", 4096, 1, 44100, false, false);
        clip.SetData(Enumerable.Repeat(value, 4096).ToArray(), 0);
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = clip;
        source.loop = true;
        source.Play();
        return go;
    }
}

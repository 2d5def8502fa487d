using System.Linq;
using UnityEngine;
using Xunit;

public class PianoTests : SceneTest
{
    /// <summary>
    /// Passing true includes inactive key objects.
    /// </summary>
    static string[] Clips(string keyboard) => Scene.Find(keyboard).GetComponentsInChildren<AudioSource>(true).Select(s => s.clip.name).ToArray();

    [Fact]
    public void SynthArrowsLoadBothKeyboardsAndWrap()
    {
        SoundBase bank = Get<SoundBase>("SoundBase");
        // SynthNext moves from preset 1 to preset 2, which fills Piano1 from Preset21 and Piano2
        // from Preset22.
        Run("press SynthNext");
        Assert.Equal(bank.Preset21.Select(c => c.name), Clips("Piano1"));
        Assert.Equal(bank.Preset22.Select(c => c.name), Clips("Piano2"));
        Assert.Equal("Swirling Lead", Get<UILabel>("PresetLabel").text);
        // Two steps back from 2 wrap past 1 to 6, the last preset.
        Run("press SynthPrev", "press SynthPrev");
        Assert.Equal(6, SoundBase.PresetNumber);
        Assert.Equal(bank.Preset61.Select(c => c.name), Clips("Piano1"));
        Assert.Equal("Dream Synth", Get<UILabel>("PresetLabel").text);
    }

    [Fact]
    public void PresetBankLoadsThePresetAskedOnEveryKey()
    {
        GameObject[] keys = GameObject.FindGameObjectsWithTag("k");
        for (int n = 1; n <= 3; n++)
        {
            // The static fields are set directly, and one frame lets the bank load the preset.
            PianoPresetBank.presetNumber = n;
            PianoPresetBank.startPresetMethod = true;
            Run("frames 1");
            foreach (GameObject key in keys)
                Assert.Equal("preset" + n + " " + key.name, key.GetComponent<AudioSource>().clip.name);
            Assert.Equal("" + n, Get<UILabel>("PresetLabel").text);
        }
    }

    [Fact]
    public void ANoteSitsAtThePointerWithTheTimeSinceTheLastNote()
    {
        // The notes are 31 frames apart, so at 60 frames a second the second note's length is
        // 31/60 ≈ 0.517 s.
        Run("pointer 960 540", "spawn Note", "frames 31", "spawn Note", "frames 1");
        GameObject[] notes = Host.Objects().FindAll(go => go.name == "Note(Clone)").ToArray();
        Assert.Equal(2, notes.Length);
        Vector3 at = notes[1].transform.position;
        Assert.Equal(new[] { 320f / 360f, 0.5f }, new[] { at.x, at.y });
        Assert.Equal(new Color(1f, 1f, 1f, 1f), notes[1].GetComponent<UISprite>().color);
        Assert.Equal(31f / 60f, notes[1].GetComponent<DinamicObjectStart>().lenghtNote, 3);
    }

    [Fact]
    public void EverySounderKeyIsAChannelOfThePianoMixer()
    {
        Mixer mixer = Get<Mixer>("PianoHarvester");
        Assert.Equal(12, mixer.num_channels);
        // Every Sounder key's Channel must point at this same mixer.
        Assert.All(GameObject.FindGameObjectsWithTag("Sounder"), key => Assert.Same(mixer, key.GetComponent<Channel>().mixer));
    }
}

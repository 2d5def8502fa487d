/*
 * Drives the scene with Run commands that press named objects or advance frames, and checks which
 * of the three screens is visible and where each one sits.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    // Panel (mixer), PanelDM (sequencer), PianoBackground: the alphas that the scripts set.
    static float[] Shown() => new[] { Get<UIPanel>("Panel").alpha, Get<UISprite>("PanelDM").alpha, Get<UISprite>("PianoBackground").alpha };

    [Fact]
    public void ScreenButtonsShowTheirScreen()
    {
        // Each button shows only its own screen.
        Run("press ToSeq");
        Assert.Equal(new[] { 0f, 1f, 0f }, Shown());
        Run("press ToPiano");
        Assert.Equal(new[] { 0f, 0f, 1f }, Shown());
        Run("press ToMixer");
        Assert.Equal(new[] { 1f, 0f, 0f }, Shown());
    }

    [Fact]
    public void NextAndPreviousStepThroughTheScreensOneAtATime()
    {
        // From the starting mixer screen, Next cycles mixer, piano, sequencer; Prev runs the same
        // cycle backwards.
        Run("press NextScreen");
        Assert.Equal(new[] { 0f, 0f, 1f }, Shown());
        Run("press NextScreen");
        Assert.Equal(new[] { 0f, 1f, 0f }, Shown());
        Run("press NextScreen");
        Assert.Equal(new[] { 1f, 0f, 0f }, Shown());
        Run("press PrevScreen");
        Assert.Equal(new[] { 0f, 1f, 0f }, Shown());
        Run("press PrevScreen");
        Assert.Equal(new[] { 0f, 0f, 1f }, Shown());
        Run("press PrevScreen");
        Assert.Equal(new[] { 1f, 0f, 0f }, Shown());
        // Next from the mixer gives piano, so Next is expected to keep its own position, which the
        // ToSeq press does not move.
        Run("press ToSeq", "press NextScreen");
        Assert.Equal(new[] { 0f, 0f, 1f }, Shown());
    }

    [Fact]
    public void OverviewShrinksTheScreensAndAColliderReopensOne()
    {
        // After 60 frames the overview places sequencer, mixer and piano side by side, 400 apart
        // and 100 below centre.
        Run("press ButtonToAllElements", "frames 60");
        Assert.Equal(new Vector3(-400f, -100f, 0f), Scene.Find("PanelDM").transform.localPosition);
        Assert.Equal(new Vector3(0f, -100f, 0f), Scene.Find("Panel").transform.localPosition);
        Assert.Equal(new Vector3(400f, -100f, 0f), Scene.Find("PianoBackground").transform.localPosition);
        Assert.Equal(new Vector3(0.3f, 0.3f, 1f), Scene.Find("Panel").transform.localScale);
        foreach (string shown in new[] { "MixerPanelCollider", "PianoPanelCollider", "DMCollider", "CableToSeq", "CableToPiano" })
            Assert.Equal(1f, Get<UISprite>(shown).alpha);
        // Its collider brings the sequencer back to full size at the centre, sets scene code 3 and
        // hides the collider again.
        Run("press DMCollider", "frames 60");
        Assert.Equal(new Vector3(1f, 1f, 1f), Scene.Find("PanelDM").transform.localScale);
        Assert.Equal(new Vector3(), Scene.Find("PanelDM").transform.localPosition);
        Assert.Equal(3, GLOBAL_VARIABLES.sceneCode);
        Assert.Equal(new[] { 0f, 1f, 0f }, Shown());
        Assert.Equal(0f, Get<UISprite>("DMCollider").alpha);
    }
}

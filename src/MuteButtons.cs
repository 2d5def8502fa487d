/*
 * Toggles a channel's mute on press. It flips muteButtonPressed, swaps the sprite between
 * btn_mute_on and btn_mute_off, and copies the state to the ButtonEngine on the sibling
 * VerticalSliderB_button. Each toggle raises ButtonEngine.clickSoloOrMuteButton, and unmuting also
 * raises VolumeSliderScript.changeThis.
 */
using UnityEngine;

public class MuteButtons : MonoBehaviour
{
    public bool muteButtonPressed;

    void Start()
    {
        // The state always starts false, whatever the inspector set; the sprite is not reset to
        // match.
        Init();
    }

    void Update()
    {

    }

    void OnPress(bool pressed)
    {
        if (pressed == true)
        {
            if (muteButtonPressed == false)
            {
                muteButtonPressed = true;
                GetComponent<UISprite>().spriteName = "btn_mute_on";
                transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().mute = true;
                ButtonEngine.clickSoloOrMuteButton = true;
            }
            else
            {
                muteButtonPressed = false;
                GetComponent<UISprite>().spriteName = "btn_mute_off";
                transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().mute = false;
                ButtonEngine.clickSoloOrMuteButton = true;
                VolumeSliderScript.changeThis = true;
            }
        }
    }

    void Init()
    {
        muteButtonPressed = false;
    }
}

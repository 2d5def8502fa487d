/*
 * Toggles a channel's solo on press. It flips soloButtonPressed, swaps the sprite between
 * btn_solo_on and btn_solo_off, and copies the state to the sibling slider button's ButtonEngine.
 * Each toggle raises ButtonEngine.clickSoloOrMuteButton. Turning solo on stores 2 in
 * VolumeSliderScript.savedVolumeValueCabelOn, and turning it off raises changeThis.
 */
using UnityEngine;

public class SoloButton : MonoBehaviour
{
    public bool soloButtonPressed;
    private GameObject startSoundButton;
    private int soloButtonPressedOnce;

    void Start()
    {
        // The state always starts false, whatever the inspector set; the sprite is left as it is.
        Init();
    }

    void Update()
    {

    }

    void Init()
    {
        soloButtonPressed = false;
    }

    void OnPress(bool pressed)
    {            
        if (pressed == true)
        {
            if (soloButtonPressed == false)
            {
                soloButtonPressed = true;
                GetComponent<UISprite>().spriteName = "btn_solo_on";
                transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().solo = true;
                ButtonEngine.clickSoloOrMuteButton = true;
                VolumeSliderScript.savedVolumeValueCabelOn = 2f;
            }
            else
            {
                soloButtonPressed = false;
                GetComponent<UISprite>().spriteName = "btn_solo_off";
                transform.parent.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").GetComponent<ButtonEngine>().solo = false;
                ButtonEngine.clickSoloOrMuteButton = true;
                VolumeSliderScript.changeThis = true;
            }
        }
    }
}

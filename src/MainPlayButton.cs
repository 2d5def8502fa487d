/*
 * Toggles playback for five channel objects at once. A first press sends a press and release to
 * each ButtonEngine whose AudioSource is not playing. The next press does the same for each source
 * that is playing, and buttonActive flips each time.
 */
using UnityEngine;

public class MainPlayButton : MonoBehaviour
{
    public GameObject[] chanels;
    /// <summary>
    /// Starts false, so the first press is the start-all branch.
    /// </summary>
    private bool buttonActive;
    public Sprite ActiveSprite;
    public Sprite InactiveSprite;

    void Start ()
	{
	}
	
	void Update ()
	{

	}

    void OnPress(bool pressed)
    {
        if (pressed == true)
        {
            if (buttonActive == false)
            {
                // Only the first five entries of chanels are used, so the array needs at least
                // five.
                for (int n = 0; n < 5; n++)
                {
                    if (chanels[n].GetComponent<AudioSource>().isPlaying == false)
                    {
                        // The press followed by a release gives ButtonEngine a complete click.
                        chanels[n].GetComponent<ButtonEngine>().OnPress(true);
                        chanels[n].GetComponent<ButtonEngine>().OnPress(false);
                    }
                }

                buttonActive = true;
            }
            else
            {
                for (int n = 0; n < 5; n++)
                {
                    if (chanels[n].GetComponent<AudioSource>().isPlaying == true)
                    {
                        chanels[n].GetComponent<ButtonEngine>().OnPress(true);
                        chanels[n].GetComponent<ButtonEngine>().OnPress(false);
                    }
                }

                buttonActive = false;
            }
        }
    }
}

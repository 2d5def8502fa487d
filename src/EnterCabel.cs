/*
 * Handles a press on one of two cable sockets, chosen by cabelCode, whose state is the parent
 * sprite's name. Plugging in sets the matching GLOBAL_VARIABLES flag and saves the two labels on
 * that channel's slider button. It then shows the source name and INP in red and locks the channel
 * through DeactivateChanel. Unplugging clears the flag, restores the saved labels in green and
 * unlocks the channel through ActivateChanel. Code 1 drives the seq sprites and channel 4; code 2
 * drives the piano sprites and channel 5.
 */
using UnityEngine;

public class EnterCabel : MonoBehaviour
{
    /// <summary>
    /// 1 selects the seq socket and channel 4, and 2 selects the piano socket and channel 5; any
    /// other value makes presses do nothing.
    /// </summary>
    public int cabelCode;
    /// <summary>
    /// Label texts are saved at plug-in and written back at unplug, so a restore relies on this
    /// same component having saved them on an earlier press.
    /// </summary>
    private string savedLabelSt5;
    private string savedLabelPr5;
    private string savedLabelSt4;
    private string savedLabelPr4;

    void Start()
    {
        
    }


    void Update()
    {

    }

    /// <summary>
    /// Only the press-down acts; the release call passes false and is ignored.
    /// </summary>
    void OnPress(bool pressed)
    {
        if (pressed == true)
        {
            if (cabelCode == 1)
            {
                // The sprite name holds the socket state: any name other than seq-off counts as
                // plugged, so the press unplugs.
                if (transform.parent.GetComponent<UISprite>().spriteName == "seq-off")
                {
                    transform.parent.GetComponent<UISprite>().spriteName = "seq-on";
                    GLOBAL_VARIABLES.cabelSeqOn = true;

                    // These saves must come before the overwrite below, or the restore would bring
                    // back SEQ and INP.
                    savedLabelPr4 = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text;
                    savedLabelSt4 = GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text;

                    GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text = "SEQ";
                    GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().color = new Color(235f / 255f, 20f / 255f, 0f / 255f);
                    GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text = "INP";
                    GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().color = new Color(235f / 255f, 20f / 255f, 0f / 255f);

                    // Runs after the labels change; it may send the channel's ButtonEngine one
                    // press, then disables its colliders.
                    DeactivateChanel(4);
                }
                else
                {
                    transform.parent.GetComponent<UISprite>().spriteName = "seq-off";
                    GLOBAL_VARIABLES.cabelSeqOn = false;

                    // Colours are not saved, so restored labels are always set to green, whatever
                    // colour they had before plugging in.
                    GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text = savedLabelPr4;
                    GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text = savedLabelSt4;

                    GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().color = new Color(44f / 255f, 255f / 255f, 0f / 255f);
                    GameObject.Find("Line Anchor4").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().color = new Color(44f / 255f, 255f / 255f, 0f / 255f);

                    // Re-enables the colliders but sends no press, so a press that
                    // DeactivateChanel may have sent is not undone.
                    ActivateChanel(4);
                }
            }

            if (cabelCode == 2)
            {
                // Same flow as code 1, on the piano sprites, the PIANO label and channel 5.
                // Separate saved labels let both sockets be plugged at once without overwriting
                // each other.
                if (transform.parent.GetComponent<UISprite>().spriteName == "piano-off")
                {
                    transform.parent.GetComponent<UISprite>().spriteName = "piano-on";
                    GLOBAL_VARIABLES.cabelPianoOn = true;

                    savedLabelPr5 = GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text;
                    savedLabelSt5 = GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text;

                    GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text = "PIANO";
                    GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().color = new Color(235f / 255f, 20f / 255f, 0f / 255f);
                    GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text = "INP";
                    GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().color = new Color(235f / 255f, 20f / 255f, 0f / 255f);

                    DeactivateChanel(5);
                }
                else
                {
                    transform.parent.GetComponent<UISprite>().spriteName = "piano-off";
                    GLOBAL_VARIABLES.cabelPianoOn = false;

                    GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().text = savedLabelPr5;
                    GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().text = savedLabelSt5;

                    GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelPr").GetComponent<UILabel>().color = new Color(44f / 255f, 255f / 255f, 0f / 255f);
                    GameObject.Find("Line Anchor5").transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").transform.FindChild("LabelSt").GetComponent<UILabel>().color = new Color(44f / 255f, 255f / 255f, 0f / 255f);

                    ActivateChanel(5);
                }
            }            
        }

    }
    /// <summary>
    /// Finds the channel's slider button by name, so 4 gives Line Anchor4. If its ButtonEngine
    /// reports chanelActive, it gets one press before its colliders are switched off.
    /// </summary>
    void DeactivateChanel(int chanelNum)
    {
        GameObject chanel = GameObject.Find("Line Anchor" + chanelNum).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").gameObject;
        if (chanel.GetComponent<ButtonEngine>().chanelActive == true)
        {
            chanel.GetComponent<ButtonEngine>().OnPress(true);
        }

        // Once the button and both arrows have their colliders disabled, pointer input no longer
        // reaches them, so the channel cannot be operated while the cable is in.
        chanel.GetComponent<BoxCollider>().enabled = false;
        chanel.transform.FindChild("arrow_right").GetComponent<BoxCollider>().enabled = false;
        chanel.transform.FindChild("arrow_left").GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Undoes only the collider part of DeactivateChanel, on the same three objects.
    /// </summary>
    void ActivateChanel(int chanelNum)
    {
        GameObject chanel = GameObject.Find("Line Anchor" + chanelNum).transform.FindChild("VerticalSliderB").transform.FindChild("VerticalSliderB_button").gameObject;

        chanel.GetComponent<BoxCollider>().enabled = true;
        chanel.transform.FindChild("arrow_right").GetComponent<BoxCollider>().enabled = true;
        chanel.transform.FindChild("arrow_left").GetComponent<BoxCollider>().enabled = true;
    }
}

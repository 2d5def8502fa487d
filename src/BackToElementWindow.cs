/*
 * Lets the user leave the all-panels overview by tapping one of the three panel colliders. The
 * widget starts hidden. Once CommonTweenScale raises both public flags, Update shows it a single
 * time. A press records the chosen view in GLOBAL_VARIABLES.sceneCode and hides the two other
 * panels, every collider and both cables. It then plays each panel's scale and position tweens in
 * reverse to undo the overview layout.
 */
using UnityEngine;

public class BackToElementWindow : MonoBehaviour {

    public int elementCode;
    public bool buttonToAllElemPressed;
    /// <summary>
    /// Set together with buttonToAllElemPressed from outside. Update clears it after showing the
    /// widget, so the reveal happens once per overview request.
    /// </summary>
    public bool onceEvent;

    /// <summary>
    /// Panel references are cached in Start and used on press to reverse their tweens.
    /// </summary>
    private GameObject MIXER_GO;
    private GameObject PIANO_GO;
    private GameObject DM_GO;

    private GameObject SCENE_CONTROLL_GO;

    // Use this for initialization
    void Start () {

        buttonToAllElemPressed = false;
        this.GetComponent<UIWidget>().alpha = 0;
        onceEvent = false;
        MIXER_GO = GameObject.Find("Panel");
        PIANO_GO = GameObject.Find("PianoBackground");
        DM_GO = GameObject.Find("PanelDM");
        SCENE_CONTROLL_GO = GameObject.Find("ButtonToAllElements");
	}
	
	// Update is called once per frame
	void Update () {



        if (buttonToAllElemPressed && onceEvent)
        {
            this.GetComponent<UIWidget>().alpha = 1f;
            onceEvent = false;
        }
    }

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            // elementCode picks the view that stays visible: 1 keeps the mixer panel, 2 the piano,
            // 3 the DM panel. Any other value hides no panel but still runs the shared steps
            // below.
            if(elementCode == 1)
            {
                GLOBAL_VARIABLES.sceneCode = 1;
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0f);
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0f);
            }

            if (elementCode == 2)
            {
                GLOBAL_VARIABLES.sceneCode = 2;
                
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0f);
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0f;
            }

            if (elementCode == 3)
            {
                GLOBAL_VARIABLES.sceneCode = 3;
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0f);
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0f;
            }

            GameObject.Find("MixerPanelCollider").GetComponent<UIWidget>().alpha = 0f;
            GameObject.Find("PianoPanelCollider").GetComponent<UIWidget>().alpha = 0f;
            GameObject.Find("DMCollider").GetComponent<UIWidget>().alpha = 0f;

            MIXER_GO.GetComponent<TweenScale>().PlayReverse();
            MIXER_GO.GetComponent<TweenPosition>().PlayReverse();

            PIANO_GO.GetComponent<TweenScale>().PlayReverse();
            PIANO_GO.GetComponent<TweenPosition>().PlayReverse();

            DM_GO.GetComponent<TweenScale>().PlayReverse();
            DM_GO.GetComponent<TweenPosition>().PlayReverse();

            // A negative fade step with the timer running. CommonTweenScale sets the same step to
            // +0.1 when it opens the overview.
            GLOBAL_VARIABLES.deltaAlpha = -0.1f;
            GLOBAL_VARIABLES.timer = 1;
            GLOBAL_VARIABLES.timerActive = true;

            GameObject.Find("CableToSeq").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0f);
            GameObject.Find("CableToPiano").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0f);
        }
    }

}

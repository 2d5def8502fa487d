/*
 * Switches the screen to an overview that shows all three panels at once. A press shrinks and
 * moves the mixer, DM and piano panels with their tweens and makes them and both cables fully
 * visible. It also arms the BackToElementWindow on each panel's collider, so tapping a panel
 * reverses the layout. sceneCode only chooses which button sprite is shown and is copied into
 * GLOBAL_VARIABLES.sceneCode.
 */
using UnityEngine;

public class CommonTweenScale : MonoBehaviour {

    public float alphaValue;
    public float deltaAlpha;
    public int sceneCode;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnPress(bool pressed)
    {
        if (pressed)
        {


            // Pressed sprite per scene code: 3 sequencer, 2 piano, 1 mixer. On release, the else
            // branch picks the matching disabled sprite.
            if (sceneCode == 3)
            {
                gameObject.GetComponent<UISprite>().spriteName = "btn_seq-sw-all_pressed";
            }
            if (sceneCode == 2)
            {
                gameObject.GetComponent<UISprite>().spriteName = "btn_pi-sw-all_pressed";
            }
            if (sceneCode == 1)
            {
                gameObject.GetComponent<UISprite>().spriteName = "btn_mx-sw-all_pressed";
            }

            // A positive fade step while the overview opens. BackToElementWindow uses -0.1 when
            // closing it.
            GLOBAL_VARIABLES.deltaAlpha = 0.1f;

            MinimizeMixer(GameObject.Find("Panel"));
            MinimizeDMPanel(GameObject.Find("PanelDM"));
            MinimizePiano(GameObject.Find("PianoBackground"));
            GLOBAL_VARIABLES.timerActive = true;

            // Both flags must be set, because BackToElementWindow.Update shows the collider only
            // when both are true and then clears onceEvent.
            GameObject.Find("MixerPanelCollider").GetComponent<BackToElementWindow>().buttonToAllElemPressed = true;
            GameObject.Find("MixerPanelCollider").GetComponent<BackToElementWindow>().onceEvent = true;

            GameObject.Find("PianoPanelCollider").GetComponent<BackToElementWindow>().buttonToAllElemPressed = true;
            GameObject.Find("PianoPanelCollider").GetComponent<BackToElementWindow>().onceEvent = true;

            GameObject.Find("DMCollider").GetComponent<BackToElementWindow>().buttonToAllElemPressed = true;
            GameObject.Find("DMCollider").GetComponent<BackToElementWindow>().onceEvent = true;

            GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 1f);
            GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 1f);
            GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 1f;

            GameObject.Find("CableToSeq").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 1f);
            GameObject.Find("CableToPiano").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 1f);

            GLOBAL_VARIABLES.sceneCode = sceneCode;
            
        }
        else
        {
            if (sceneCode == 3)
            {
                gameObject.GetComponent<UISprite>().spriteName = "btn_seq-sw-all_disabled";
            }
            if (sceneCode == 2)
            {
                gameObject.GetComponent<UISprite>().spriteName = "btn_pi-sw-all_disabled";
            }
            if (sceneCode == 1)
            {
                gameObject.GetComponent<UISprite>().spriteName = "btn_mx-sw-all_disabled";
            }
        }

    }

    void MinimizeDMPanel(GameObject GO)
    {
        // Panels are spread by a third of the background width: DM moves left, piano moves right,
        // and the mixer stays centred. With width 1200, DM ends at (-400, -100) and piano at (400,
        // -100).
        float Width = GameObject.Find("BG_texture").GetComponent<UITexture>().width;
        GO.GetComponent<TweenPosition>().to = new Vector3((-1) * Width / 3, -100, 0);
        // The start point is reset to the centre, which is where the reversed tween in
        // BackToElementWindow brings the panel back to.
        GO.GetComponent<TweenPosition>().from = new Vector3(0, 0, 0);

        GO.GetComponent<TweenScale>().enabled = true;
        GO.GetComponent<TweenScale>().Play();
        GO.GetComponent<TweenPosition>().enabled = true;
        GO.GetComponent<TweenPosition>().Play();
    }

    void MinimizePiano(GameObject GO)
    {
        float Width = GameObject.Find("BG_texture").GetComponent<UITexture>().width;
        GO.GetComponent<TweenPosition>().to = new Vector3(Width / 3, -100, 0);
        GO.GetComponent<TweenPosition>().from = new Vector3(0, 0, 0);
        
        GO.GetComponent<TweenScale>().enabled = true;
        GO.GetComponent<TweenScale>().Play();
        GO.GetComponent<TweenPosition>().enabled = true;
        GO.GetComponent<TweenPosition>().Play();
    }

    void MinimizeMixer(GameObject GO)
    {
        // Only the target is set here. The start point stays whatever the tween already holds.
        GO.GetComponent<TweenPosition>().to = new Vector3(0, -100, 0);

        
        GO.GetComponent<TweenScale>().enabled = true;
        GO.GetComponent<TweenPosition>().enabled = true;
        GO.GetComponent<TweenScale>().Play();
        GO.GetComponent<TweenPosition>().Play();
    }

}

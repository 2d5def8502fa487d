/*
 * Back button that cycles the three views in the opposite direction to GoToPianoScene and shares
 * its static sceneNumber. After the view is shown, the counter is decremented with a wrap from 1
 * to 3. It then equals the number GoToPianoScene uses for that view: 1 mixer, 2 piano, 3 DM panel.
 */
using UnityEngine;

public class GoToMixerScene : MonoBehaviour {

    Color invisible;
    Color white;
	// Use this for initialization
	void Start () {
        // Both colours are white. invisible has alpha 0, so assigning it hides a sprite without
        // changing its tint.
        invisible.a = 0;
        invisible.b = 1f;
        invisible.g = 1f;
        invisible.r = 1f;

        white.a = 1f;
        white.b = 1f;
        white.g = 1f;
        white.r = 1f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            GetComponent<UISprite>().spriteName = "btn_left-2_normal";
            // Shows the screen before the current one: 1 leads to the sequencer, 3 to the piano,
            // 2 to the mixer.
            if (GoToPianoScene.sceneNumber == 1)
            {
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = invisible;
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = white;
            }


            if (GoToPianoScene.sceneNumber == 3)
            {
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = invisible;

                
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = white;
            }

            if (GoToPianoScene.sceneNumber == 2)
            {
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = invisible;
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = invisible;

                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 1f;
            }
            // Example: from 1 the DM panel is shown and the counter becomes 3.
            GoToPianoScene.sceneNumber -= 1;
            if (GoToPianoScene.sceneNumber < 1)
            {
                GoToPianoScene.sceneNumber = 3;
            }

        }
        else
        {
            GetComponent<UISprite>().spriteName = "btn_left-2_pressed";
        }
    }

    
}

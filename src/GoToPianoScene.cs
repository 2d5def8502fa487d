/*
 * Forward button that cycles the three views. Each press advances the shared static sceneNumber,
 * wrapping from 3 to 1. It then shows the mixer panel for 1, the piano for 2 or the DM panel for
 * 3, and hides the other two. GoToMixerScene steps the same counter backwards.
 */
using UnityEngine;

public class GoToPianoScene : MonoBehaviour {

    Color invisible;
    Color white;
    /// <summary>
    /// Public and static so GoToMixerScene can read and change it. Start resets it to 1.
    /// </summary>
    public static int sceneNumber;
    // Use this for initialization
    void Start () {
        sceneNumber = 1;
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
            // Advanced before display, so from the starting value 1 the first press shows the
            // piano.
            sceneNumber += 1;
            if (sceneNumber > 3)
            {
                sceneNumber = 1;
            }
            if (sceneNumber == 1)
            {
                
                // The mixer is a UIPanel and is hidden through its alpha. The other two are
                // sprites hidden through the colour's alpha.
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1f,1f,1f,0);
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0);
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 1f;

            }

            if(sceneNumber == 2)
            {
                
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;

                
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 1f);
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0);
            }

            

            if(sceneNumber == 3)
            {
                GameObject.Find("Panel").GetComponent<UIPanel>().alpha = 0;
                GameObject.Find("PanelDM").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 1f);
                GameObject.Find("PianoBackground").GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0);
                
            }

        }
        else
        {
            GetComponent<UISprite>().spriteName = "btn_left-2_pressed";
        }
    }


}

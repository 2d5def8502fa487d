/*
 * Shows one of three views by setting alpha: 1 the sequencer, 2 the mixer, 3 the piano. Any other
 * number changes nothing. ChangeSceneButtons calls ChangeScene with its own sceneCode on press.
 */
using UnityEngine;

public class ChangeSceneScr : MonoBehaviour
{
    public GameObject Seq;
    public GameObject Mix;
    public GameObject Piano;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ChangeScene(int number)
    {
        if (number == 1)
        {
            Seq.GetComponent<UISprite>().alpha = 1;
            Piano.GetComponent<UISprite>().alpha = 0;
            // The mixer is a UIPanel, so its alpha is set on the panel rather than on a sprite.
            Mix.GetComponent<UIPanel>().alpha = 0;
        }

        if (number == 2)
        {
            Seq.GetComponent<UISprite>().alpha = 0;
            Piano.GetComponent<UISprite>().alpha = 0;
            Mix.GetComponent<UIPanel>().alpha = 1;
        }

        if (number == 3)
        {
            Seq.GetComponent<UISprite>().alpha = 0;
            Piano.GetComponent<UISprite>().alpha = 1;
            Mix.GetComponent<UIPanel>().alpha = 0;

        }

    }
}

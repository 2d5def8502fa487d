using UnityEngine;

/// <summary>
/// Forwards its sceneCode to the ChangeSceneScr on the GlobalVal object.
/// </summary>
public class ChangeSceneButtons : MonoBehaviour {

    public int sceneCode;
	// Use this for initialization
	void Start () {

    }

    // Update is called once per frame
    void Update () {

    }

    void OnPress(bool pressed)
    {
        if(pressed)
        {
            GameObject.Find("GlobalVal").GetComponent<ChangeSceneScr>().ChangeScene(sceneCode);
            
        }
    }
}

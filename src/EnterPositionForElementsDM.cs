/*
 * Lays out Key1 to Key16 in a row across DMPanelBackground at startup. The first key sits at -W/2
 * + W/30 and each next one W/17 further right. With W of 1020, keys run from -476 to 424 in steps
 * of 60.
 */
using UnityEngine;

public class EnterPositionForElementsDM : MonoBehaviour {
    
    GameObject anchorPanel;

    // Use this for initialization
    void Start () {
        anchorPanel = GameObject.Find("DMPanelBackground");
        
        float anchorPanelWidth = anchorPanel.GetComponent<UIWidget>().width;
        float currentElementPosition = ((anchorPanelWidth /2)*(-1)) + (anchorPanelWidth / 30);
        for (int i = 1; i <= 16; i++)
        {
            GameObject.Find("Key" + i).transform.localPosition = new Vector3(currentElementPosition, -1, 0);
            currentElementPosition = currentElementPosition + (anchorPanelWidth / 17);
        }
    }
	

	// Update is called once per frame
	void Update () {

		
	}

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            
        }
    }
}

using UnityEngine;

//This forntend script puts a mixer chanels in a correct order
public class ReplaceMixerChanels : MonoBehaviour {

	//Main panel, where all chanells are located
	private GameObject anchorPanel;

	// Use this for initialization
	void Start () {

		//Give a value for a main panel
		anchorPanel = GameObject.Find ("ChanelAnchor");
		// Example: a 1000-wide panel starts at -500 + 117.6 = -382.4 and steps 192.3 per channel,
		// each channel 205 wide.
		float panelGUI_WIDTH = anchorPanel.GetComponent<UIWidget>().width;	
		float widthCount = panelGUI_WIDTH / 2 * -1;
		
		//Offset for adapeted place of a panel
		widthCount += panelGUI_WIDTH / 8.5f;
		
		//The logic for math around a panel to put chanels in a right order
		if(gameObject == anchorPanel){
				// Five channels named Line Anchor1 to Line Anchor5 must exist as children.
				for(int i = 1; i <= 5; i++){
						transform.FindChild("Line Anchor"+i).transform.localPosition
							= new Vector3(widthCount, -1, 0);
						transform.FindChild("Line Anchor"+i).GetComponent<UIWidget>().width 
							= (int) (0.20535715f * panelGUI_WIDTH);
						widthCount += panelGUI_WIDTH / 5.2f;
				}	
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

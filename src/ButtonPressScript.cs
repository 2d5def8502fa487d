using UnityEngine;

//This script swaps the sprite of a button between its active and diactive look on every press
public class ButtonPressScript : MonoBehaviour {

	//Sprites which we chose in the editor
	public Sprite ActiveSprite;
	public Sprite DiactiveSprite;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Only the press edge swaps the sprite; the release is ignored
	public void OnPress(bool pressed){
		if(pressed){
			UISprite sprite = GetComponent<UISprite>();
			if(sprite.spriteName == ActiveSprite.name)
				sprite.spriteName = DiactiveSprite.name;
			else sprite.spriteName = ActiveSprite.name;
		}
	}
}

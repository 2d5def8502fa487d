/*
 * On press, if StateOfTheElement reports the element inactive, shows the menu and raises this
 * sprite to depth 17. Otherwise it hides the menu and sets depth 12.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour
{
    public UIWidget menu;
   
    void Start ()
    {
	}
	
	void Update ()
    {
	}

    public void OnPress(bool pressed)
    {
        if (pressed == true)
        {
            if (GetComponent<StateOfTheElement>().ElementIsActive == false)
            {               
                GetComponent<UISprite>().depth = 17;               
                menu.alpha = 1f;
            }
            else
            {
                menu.alpha = 0f;                
                GetComponent<UISprite>().depth = 12;
            }
        }
    }

}

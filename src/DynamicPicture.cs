/*
 * Start sets savedState to true; Update does nothing.
 */
using UnityEngine;

public class DynamicPicture : MonoBehaviour
{
    private float savedSliderValue;
    private bool savedState;
	
    void Start()
    {
        savedState = true;
    }

    void Update()
    {
	
	}
}

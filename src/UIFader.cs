/*
 * Turns a knob: Update rotates it about Z from angleAt0 to angleAt1 as value goes from 0 to 1, and
 * dragging moves value within 0..1.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class UIFader : MonoBehaviour
{    
    public float value;
    public float angleAt0;
    public float angleAt1;

    private const float DRAG_SCALE = 0.005f;

	void Start () 
	{
	    Update();
	}
	
	void Update ()
	{
	    Quaternion rot = Quaternion.Euler(0, 0, angleAt0 + value * (angleAt1 - angleAt0));
        transform.localRotation = rot;
	}

    void OnDrag(Vector2 delta)
    {
        // The full drag length counts, signed by its vertical part, so a 100-pixel drag adds 0.5.
        // A purely sideways drag counts as upward, since Mathf.Sign(0) is 1.
        value += delta.magnitude * DRAG_SCALE * Mathf.Sign(delta.y);
        if (value > 1f)
            value = 1f;
        if (value < 0f)
            value = 0;
    }
}

/*
 * On start, moves the object to the mouse pointer, converted to world space through the UI camera,
 * and makes its sprite opaque white. It then takes TimerLenght.timeToNextNote as its note length
 * and restarts that shared timer from zero.
 */
using UnityEngine;

public class DinamicObjectStart : MonoBehaviour
{
    private Vector3 MP;
    private float mouseCoordX;
    private float mouseCoordY;
    private float mouseCoordZ;
    private float timer;
    private UISprite parametres;
    private GameObject LineTop;
    private GameObject LineBottom;
    private float negativeAlphaCoeff = 0.01f;
    public float lenghtNote;
    public bool singNotePet;
    public Color colorTemp;
	// Use this for initialization
	void Start ()
    {
        mouseCoordX = Input.mousePosition.x;
        mouseCoordY = Input.mousePosition.y;
        mouseCoordZ = Input.mousePosition.z;
        MP = UICamera.mainCamera.ScreenToWorldPoint(new Vector3 (mouseCoordX, mouseCoordY, mouseCoordZ));

        transform.position = MP;

        InitColor();
        parametres = GetComponent<UISprite>();
        parametres.color = colorTemp;

        singNotePet = true;
        timer = 0.0f;
        // The value must be read before the reset below; in the other order lenghtNote would
        // always be 0.
        lenghtNote = TimerLenght.timeToNextNote;
        TimerLenght.startTimer = true;
        TimerLenght.timeToNextNote = 0.0f;
	}

    // Update is called once per frame
    void Update()
    {
	

	}

    void InitColor()
    {
        colorTemp.b = 1.0f;
        colorTemp.r = 1.0f;
        colorTemp.g = 1.0f;
        colorTemp.a = 1.0f;
    }
}

/*
 * Polls PlayerPrefs key Chanel6 each frame; when it reads 1, it clicks this object's ButtonEngine
 * once and resets the key to 0, as Start does.
 */
using UnityEngine;

public class Watch6ch : MonoBehaviour
{

    void Start()
    {
        PlayerPrefs.SetInt("Chanel6",0);
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("Chanel6") == 1)
        {
            GetComponent<ButtonEngine>().OnPress(true);
            GetComponent<ButtonEngine>().OnPress(false);
            PlayerPrefs.SetInt("Chanel6",0);
        }
    }
}

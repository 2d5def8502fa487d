/*
 * On start, runs ModLine(1) on the Table object's TableScr and stores 1 in
 * PresetNumberSave.choosedPreset.
 */
using UnityEngine;

public class StartSeq : MonoBehaviour
{
    private GameObject tableObject;

	void Start ()
    {
        tableObject = GameObject.Find("Table");
        tableObject.GetComponent<TableScr>().ModLine(1);
        PresetNumberSave.choosedPreset = 1;
	}
	
	void Update ()
    {
	
	}
}

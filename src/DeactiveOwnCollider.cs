/*
 * Declares a component whose Start and Update do nothing.
 */
using UnityEngine;

public class DeactiveOwnCollider : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

	
}

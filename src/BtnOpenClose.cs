/*
 * Empty behaviour: Start and Update have no body, so it does nothing.
 */
using UnityEngine;

public class BtnOpenClose : MonoBehaviour
{
    private void Start()
    {

    }
    private void Update()
    {
        
    }
}

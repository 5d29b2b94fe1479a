/*
 * Exp disables the collider and moves the object to y 1234567. Imp only re-enables the collider
 * and leaves the position unchanged.
 */
using UnityEngine;

public class agac_dene : MonoBehaviour
{   
    int c;

    void Start()
    {       
    }
    
    void Update()
    {
    }

    void Exp()
    {
        collider.enabled = false;
        transform.position = new Vector3(0f, 1234567f, 0f);
    }

    void Imp()
    {
        collider.enabled = true;
    }


}

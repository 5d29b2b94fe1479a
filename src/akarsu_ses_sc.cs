/*
 * Each frame, copies Ana.set_sound into the volume of the first AudioSource found on this object
 * or its children.
 */
using UnityEngine;

public class akarsu_ses_sc : MonoBehaviour
{
    AudioSource aso;

    void Start()    
    {
        aso = gameObject.GetComponentInChildren<AudioSource>();
    }
    void Update()
    {
        aso.volume = Ana.set_sound;
    }
}

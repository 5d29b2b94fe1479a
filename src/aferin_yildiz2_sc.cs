/*
 * At start, stores its own game object in the shared field Ana.aferin_yildiz2_sprite.
 */
using UnityEngine;

public class aferin_yildiz2_sc : MonoBehaviour
{
    void Start()
    
    {
        Ana.aferin_yildiz2_sprite = gameObject;
    }
    void Update()
    {   
    }
}

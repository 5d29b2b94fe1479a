/*
 * At start, stores its own game object in the shared field Ana.aferin_yildiz1_sprite.
 */
using UnityEngine;

public class aferin_yildiz1_sc : MonoBehaviour
{
    void Start()
    
    {
        Ana.aferin_yildiz1_sprite = gameObject;
    }
    void Update()
    {
    }

}

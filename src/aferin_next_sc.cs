/*
 * Registers itself as Ana.aferin_nextbt. A click advances Ana.lev_i, plays the click sound and
 * sets Ana.m to 4.
 */
using UnityEngine;

public class aferin_next_sc : MonoBehaviour
{
    void Start()
    
    {
		Ana.aferin_nextbt = gameObject;
    }
    void Update()
    {
    }
    void OnClick()
    {
        Ana.lev_i++;
        // Levels cycle from 1 to 39: level 39 becomes 40, which resets to 1.
        if (Ana.lev_i > 39) Ana.lev_i = 1;
        Ana.as_click1.Play();
        Ana.m = 4;
        Ana.re_b = true;
        Ana.m4a = 0;
    }
}

/*
 * Registers itself as Ana.aferin_mainbt. A click sets Ana.m to 0, clears the sub-counters,
 * restores time scale to 1 and disables the play camera.
 */
using UnityEngine;

public class aferin_main_sc : MonoBehaviour
{
    void Start()
    
    {
        Ana.aferin_mainbt = gameObject;
    }
    void Update()
    {
    }

    void OnClick()
    {
        Ana.m = 0;

        Ana.m4a = 0;
        Ana.m7a = 0;
        Ana.m5b = 0;
        Ana.m5a = 0;
        Ana.re_b = true;
        Time.timeScale = 1;
        Ana.play_cam.enabled = false;
        Ana.gecis_timer_c = 30;
    }

}

/*
 * Start stores the button in Ana.aferin_replaybt; a click sets screen m 4, step 0.
 */
using UnityEngine;

public class aferin_replay_sc : MonoBehaviour
{
    void Start()
    {
        Ana.aferin_replaybt = gameObject;
    }
    void OnClick()
    {
        Ana.as_click1.Play();
        Ana.m = 4;
        Ana.re_b = true;
        Ana.m4a = 0;
    }
}

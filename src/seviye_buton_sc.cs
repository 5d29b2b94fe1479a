using UnityEngine;

/// <summary>
/// A level button v001..v040 on the level map: an open level shows its info screen (m 1); a locked
/// one does nothing.
/// </summary>
public class seviye_buton_sc : MonoBehaviour
{
    void OnClick()
    {
        int i = System.Array.IndexOf(Ana.lev_go, gameObject);
        if (Ana.levs[i].lock_b) return;
        Ana.as_click1.Play();
        Ana.lev_i = i;
        Ana.m = 1;
        Ana.re_b = true;
    }
}

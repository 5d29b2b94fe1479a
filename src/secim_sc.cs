using UnityEngine;

/// <summary>
/// A character on the select panel: a tap makes it the player's (skin, speed and damage follow
/// Ana.select_i) and saves the settings.
/// </summary>
public class secim_sc : MonoBehaviour
{
    public int no;

    void OnClick()
    {
        Ana.as_click1.Play();
        Ana.select_i = no;
        Ana.SaveSet();
    }
}

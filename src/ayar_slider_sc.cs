using UnityEngine;

/// <summary>
/// A slider on the settings panel: moving it sets Ana.set_sound (ses) or Ana.set_sensor, and saves
/// the settings. Ana.AyarlaraGoreUI puts the saved values on it when the panel opens.
/// </summary>
public class ayar_slider_sc : MonoBehaviour
{
    public bool ses;
    UISlider slider;

    void Start()
    {
        slider = GetComponent<UISlider>();
    }

    void Update()
    {
        float deger = ses ? Ana.set_sound : Ana.set_sensor;
        if (slider.value == deger) return;
        if (ses) Ana.set_sound = slider.value;
        else Ana.set_sensor = slider.value;
        Ana.SaveSet();
    }
}

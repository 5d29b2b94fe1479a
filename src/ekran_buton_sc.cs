using UnityEngine;

/// <summary>
/// A button that only changes screen: hedef_m is the screen it opens and hedef_a that screen's
/// step (m 5 step 1 resumes from pause). A menu screen (m 0 to 3) puts time back and turns the
/// play camera off, as aferin_main_sc does.
/// </summary>
public class ekran_buton_sc : MonoBehaviour
{
    public int hedef_m;
    public int hedef_a;

    void OnClick()
    {
        Ana.as_click1.Play();
        Ana.m = hedef_m;
        Ana.m4a = 0;
        Ana.m5a = hedef_a;
        Ana.re_b = true;
        if (hedef_m < 4)
        {
            Time.timeScale = 1;
            Ana.play_cam.enabled = false;
        }
    }
}

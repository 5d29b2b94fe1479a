using UnityEngine;

/// <summary>
/// A score pop-up (Ana.puan1..puan3, slot no): after about a second on screen it hides itself and
/// frees its slot.
/// </summary>
public class puan_sc : MonoBehaviour
{
    public int no;
    float c;

    void Update()
    {
        c += Time.deltaTime;
        if (c < 1.0f) return;
        c = 0.0f;
        if (no == 1) Ana.puan1_b = false;
        if (no == 2) Ana.puan2_b = false;
        if (no == 3) Ana.puan3_b = false;
        NGUITools.SetActive(gameObject, false);
    }
}

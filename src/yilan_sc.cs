using UnityEngine;

/// <summary>
/// The snake, beside SnakeAnimator. While the game runs it slides toward a player it sees and
/// strikes one within reach through Ana's attack fields; PlayerController.Saldiri does the rest.
/// SnakeBite lowers its energy: a kill counts toward the mission and scores 10 plus the whole
/// seconds left, with a pop-up, and the snake comes back at its start. The last kill the mission
/// asks for completes the level (m 7).
/// </summary>
public class yilan_sc : MonoBehaviour
{
    const float GORUS = 8.0f;
    const float MENZIL = 3.0f;
    const float YAKIN = 1.5f;
    const float HIZ = 1.0f;
    const float DARBE_T = 1.2f;

    float enerji;
    Vector3 bas_pos;

    void Start()
    {
        bas_pos = transform.position;
        Yenile();
    }

    void Update()
    {
        // Seviye yuklenirken yilan basa doner.
        if (Ana.m == 4) Yenile();
        if (!Ana.game_b) return;

        Vector3 fark = Ana.aaaa.transform.position - transform.position;
        fark.y = 0.0f;
        float uzaklik = fark.magnitude;

        if (uzaklik < GORUS && uzaklik > YAKIN) {
            transform.position = transform.position + fark.normalized * (HIZ * Time.deltaTime);
        }

        if (uzaklik < MENZIL) {
            if (!Ana.saldiri_var_b) {
                Ana.saldiran_go = gameObject;
                Ana.saldiri_var_b = true;
                Ana.darbe_c = 0.0f;
                Ana.darbe_t = DARBE_T;
                Ana.darbe_kuvvet = fark.normalized * 2.0f + Vector3.up;
                Ana.yilan_mode = 1;
            }
        } else if (Ana.saldiran_go == gameObject) {
            SaldiriBitir();
        }
    }

    void SaldiriBitir()
    {
        Ana.saldiri_var_b = false;
        Ana.saldiran_go = null;
        Ana.yilan_mode = 0;
    }

    void Yenile()
    {
        enerji = 1.0f;
        transform.position = bas_pos;
        rigidbody.velocity = Vector3.zero;
        rigidbody.angularVelocity = Vector3.zero;
    }

    void SnakeBite(float damage)
    {
        enerji -= damage;
        // Kucuk pay: 5 x 0.2 float toplami tam sifir olmaz.
        if (enerji > 0.001f) return;

        Ana.gorev_c++;
        Ana.m5_reg = 10 + (int)Ana.zaman;
        Ana.puan += Ana.m5_reg;
        Ana.m5b = 1;
        Ana.re_b = true;
        SaldiriBitir();
        Yenile();

        if (Ana.gorev_c >= Ana.levs[Ana.lev_i].gorev_h) {
            Ana.m = 7;
            Ana.m7a = 0;
            Ana.re_b = true;
        }
    }
}

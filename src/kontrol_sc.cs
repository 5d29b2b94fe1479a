using UnityEngine;

/// <summary>
/// An on-screen control on the control panel. While held, walk, run, attack, paw and fps hold
/// their Ana.ctrl_*_b flag; right and left tell the player to turn until let go.
/// </summary>
public class kontrol_sc : MonoBehaviour
{
    public string tus;

    void OnPress(bool basili)
    {
        switch (tus)
        {
        case "walk": Ana.ctrl_walk_b = basili; break;
        case "run": Ana.ctrl_run_b = basili; break;
        case "attack": Ana.ctrl_attack_b = basili; break;
        case "paw": Ana.ctrl_paw_b = basili; break;
        case "fps": Ana.ctrl_fps_b = basili; break;
        case "right": Ana.aaaa.SendMessage(basili ? "BtRightx" : "BtRightn"); break;
        case "left": Ana.aaaa.SendMessage(basili ? "BtLeftx" : "BtLeftn"); break;
        }
    }
}

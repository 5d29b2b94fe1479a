/*
 * At start, stores the UILabel on this object or a parent in Ana.aferinmaxscore_label.
 */
using UnityEngine;

public class aferin_maxpuan_sc : MonoBehaviour
{
    void Start()
    
    {
        Ana.aferinmaxscore_label = gameObject.GetComponentInParent<UILabel>();
    }
    void Update()
    {
    }

}

/*
 * At start, stores the UILabel on this object or a parent in Ana.aferinnewscore_label.
 */
using UnityEngine;

public class aferin_newscore : MonoBehaviour
{
    void Start()
    
    {
        Ana.aferinnewscore_label = gameObject.GetComponentInParent<UILabel>();
    }
    void Update()
    {
    }

}

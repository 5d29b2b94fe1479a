/*
 * Sets the playback speed of the clip started in Start from shared state. The speed is 13.3 while
 * Ana.yilandur is set, otherwise 3.3 when Ana.yilan_mode is 1 and 1.3 for other values. It changes
 * only when the mode differs from the previous frame or right after the fast phase.
 */
using UnityEngine;

public class SnakeAnimator : MonoBehaviour {
	
	private uint run_mode;

	private bool degisti;
	private string ani;

	// Use this for initialization
	void Start () {
        ani = "idleFloor";
        animation.Play(ani);
		animation[ani].speed = 1.3f;
	}
	
	// Update is called once per frame
	void Update () {
		if (Ana.yilandur) {
			animation[ani].speed = 13.3f;
			// Marks a change so the normal speed is restored on the first frame after the hold
			// ends.
			degisti = true;
            return;
        }else{

		
		if(run_mode != Ana.yilan_mode) degisti = true;
        run_mode = Ana.yilan_mode;
		if (degisti) {
			degisti = false;
			if (run_mode == 1) {
						animation[ani].speed = 3.3f;
			}else{
					animation[ani].speed = 1.3f;
			}
        }
		}
	}
}

/*
 * Drives the character's animation and running sound from the shared state code Ana.m_aaaa, which
 * this class reads and sometimes advances. Each frame while Ana.game_b is set, Update applies the
 * texture for Ana.select_i, runs Anim, and returns states 10 and 11 to 0 after 0.2 seconds. Anim
 * tests the state with separate if blocks and starts each state's clip only when it is not already
 * playing. It moves finished attacks to state 12 and finished jumps to Ana.z_anim.
 */
using UnityEngine;

public class aaaa_character : MonoBehaviour
{
    const float T_RUN = 2f;

    /// <summary>
    /// Seconds spent in state 10 or 11; reset to 0 whenever the state is anything else.
    /// </summary>
    float c;
    /// <summary>
    /// Seconds spent in state 1, compared against T_RUN; reset to 0 when the state leaves 1.
    /// </summary>
    float c_run;
    string anim_idle;
    string anim_walk;
    string anim_run;
    string anim_jump;

    public Texture[] textures;
    Renderer rende;

    void Start()
    
    {
        anim_idle = "Idle"; anim_walk = "Walk"; anim_run = "Run"; anim_jump = "Jump";
        rende = gameObject.GetComponentInChildren<Renderer>();
    }
    void Update()
    {
        if (Ana.game_b) 
        {
            // Set every frame, so textures must have an entry at every index Ana.select_i can
            // take.
            rende.material.mainTexture = textures[Ana.select_i];
            Anim();
            // States 10 and 11 end once c exceeds 0.2; for example, five frames of 0.05 s reach
            // 0.25 and set the state back to 0.
            if (Ana.m_aaaa == 10 || Ana.m_aaaa == 11)
            {
                c += Time.deltaTime;
                if (c > 0.2f) Ana.m_aaaa = 0;
			}
            else
            {
                c = 0;
            }
        }
    }

    void Anim()
    {
        if (Ana.m_aaaa == 0)  
        {
            if (!animation.IsPlaying(anim_idle)) 
            {
                animation.Play(anim_idle);
			}
		}
        
        if (Ana.m_aaaa == 1)
        {
            c_run += Time.deltaTime;
            if (c_run > T_RUN) Ana.m_aaaa = 1;
            if (!animation.IsPlaying(anim_walk))
            {
                animation.Play(anim_walk);    
            }
        }
        else
        {
            c_run = 0;
        }

        // The run speed is set only when the clip starts: select_i 0 gives 1.6, 1 gives 1.85, 2
        // gives 2.1, and any other value gives 2.5.
        if (Ana.m_aaaa == 2)
        {
            if (!animation.IsPlaying(anim_run))
            {
                if (Ana.select_i == 0)
                {
                    animation[anim_run].normalizedSpeed = 1.6f;
				}
                else if (Ana.select_i == 1)
                {
                    animation[anim_run].normalizedSpeed = 1.85f;
                }
                else if (Ana.select_i == 2)
                {
                    animation[anim_run].normalizedSpeed = 2.1f;
                }
                else
                {
                    animation[anim_run].normalizedSpeed = 2.5f; 
                }
                animation.Play(anim_run);
		    }

            // The run sound plays only in state 2; the else branch stops it in every other state.
            if (!Ana.as_run.isPlaying)
            {
                Ana.as_run.Play();
			}
        }
        else
        {
            if (Ana.as_run.isPlaying)
            {
                Ana.as_run.Stop();		
            }
        }

        // The blocks are separate ifs, so when the attack passes 92% and sets state 12, the Fight
        // Idle block below starts in the same frame.
        if (Ana.m_aaaa == 4)
        {
            if (!animation.IsPlaying("Attack Paw"))
            {
                animation.Play("Attack Paw");
            }
            else if (animation["Attack Paw"].normalizedTime > 0.92f)
            {
                Ana.m_aaaa = 12;
                Ana.rand_cam_m = 4;
            }
        }

        if (Ana.m_aaaa == 5)
        {
            if (!animation.IsPlaying("Attack"))
            {
                animation.Play("Attack");
            }
            else if (animation["Attack"].normalizedTime > 0.92f)
            {
                Ana.m_aaaa = 12;
                Ana.rand_cam_m = 4;
            }
        }

        if (Ana.m_aaaa == 6)
        {
			if (!animation.IsPlaying(anim_jump))
			{
				animation.Play(anim_jump);
			}
			else if (animation[anim_jump].normalizedTime > 0.92f)
			{
				// After 92% of the jump, the state returns to whatever Ana.z_anim holds.
				Ana.m_aaaa = Ana.z_anim;
			}
        }

        if (Ana.m_aaaa == 7)
        {
            if (!animation.IsPlaying("Creep")) 
            {
                animation.Play("Creep");
            }
        }



        // Crossfades to a slower walk over 0.2 s and returns to 0 after 62% of the clip, unless
        // the 0.2 s timer in Update ends the state first.
        if (Ana.m_aaaa == 10)
        {
            if (!animation.IsPlaying(anim_walk))
            {
                animation[anim_walk].normalizedSpeed = 0.7f;
                animation.CrossFade(anim_walk,0.2f);
            }
		    else if (animation[anim_walk].normalizedTime > 0.62f)  
            {
                Ana.m_aaaa = 0; 
            }
        }
        if (Ana.m_aaaa == 11)
        {
            if (!animation.IsPlaying(anim_walk))
            {
                animation[anim_walk].normalizedSpeed = 0.8f;
                animation.CrossFade(anim_walk,0.2f);
            }
        }
        if (Ana.m_aaaa == 12)
        {
            if (!animation.IsPlaying("Fight Idle"))
            {
                animation.Play("Fight Idle");
            }
        }
	}
}

/*
 * Drives the player body each frame. Update measures frame rate and counts down timers, then
 * either holds the body while donkal_c is positive or reads tilt and keys through Multi, steers,
 * moves forward in Pozisyon and applies limits and damping in Duzeltme. The handlers share state
 * mainly through static fields on Ana, above all the mode code Ana.m_aaaa, which the Bt methods
 * switch between and which decides whether speed survives the reset in Duzeltme. Touching objects
 * whose names start with "ka" or "od" sets col_stay_b, which caps forward speed. LateUpdate
 * freezes the body and clears the frame-rate sums whenever the game is not running.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class PlayerController : MonoBehaviour
{
    private const float HIZ=4.0f;
    private const float HIZRUN=26.0f;
    /// <summary>
    /// Turn step per call while aiming in atli_m mode 3, applied after the frame-time factor.
    /// </summary>
    private const float DONUSHIZI=0.1f;
    private const float ACI=2.2f;
    private const float BOYUNOYNATACI=30.0f;
    /// <summary>
    /// Multiplies the raw accelerometer reading in Multi before sensitivity scaling.
    /// </summary>
    private const float BASOYNATACI=20.0f;
    private const float BASOYNATHIZ=4.0f;

    private float aci;
    private float c;
    private float yon;
    private int came;
    private Camera cam1;
    private Camera cam2;
    private Camera cam3;
    private Camera cam4;
    public float speed;

    private float basoynat;
    private bool basoynatyon;

    /// <summary>
    /// Frame counter for the half-second frame-rate window in PerformansOlcer.
    /// </summary>
    private float c_fizikivme;

    /// <summary>
    /// total/totalc sum frame time and frames for the short window; totalt/totaltc do the same for
    /// the ten-second window.
    /// </summary>
    private float total;
    private float totalc;
    private float totalt;
    private float totaltc;
    private float fps_cc;
    private string fps;
    private string fpst;

    private bool donusdevamediyor;
    
    private bool wPress;
    private bool aPress;
    private bool sPress;
    private bool dPress;
    private bool cPress;
    private float h,w;
    private Rect wRect;
    private Rect aRect;
    private Rect sRect;
    private Rect dRect;
    private Rect cRect;

    private GameObject[] allobject;
    private GameObject[] allObjects;
    private float totalPoly;
    private int totalVertex;
    private string str1;
    private float iv;
    /// <summary>
    /// Previous accelerometer readings; Multi compares against them to tell whether the tilt
    /// weakened.
    /// </summary>
    private float accelX_z,accelX_t;
    private float accelY_z,accelY_t;

    GameObject rdr;

    /// <summary>
    /// Update subtracts 5 per frame; while it is above zero, input and movement are skipped and
    /// only Duzeltme runs.
    /// </summary>
    int donkal_c; // donunce kalma süresi
    int cam_m;

    private float zehir_t;

    private bool right_b,left_b;

    private bool shark_yedi_b;
    private float shark_yedi_c;

    Vector3 sonpos;
    Quaternion sonrot;
    private bool shark_yedi;
    private bool sinek_b;
    private ParticleSystem sinek_ps;
    private ParticleSystem slimeflash_ps;

    Renderer rende;

    private float cam_c;

    /// <summary>
    /// Yaw after the last body turn; Pozisyon copies it into yon.
    /// </summary>
    private float y_aci;

    public bool col_stay_b;

    private GameObject cx0,cx1,z;

    private ParticleSystem pss;

    /// <summary>
    /// col_stay_t times the contact; col_stay_tb is set for one frame when the timer expires, so
    /// Pozisyon caps speed once more.
    /// </summary>
    private float col_stay_t;
    private bool col_stay_tb;

    private bool ozelanim_b;

    /// <summary>
    /// Arms the explosion so it fires once per attack, only after darbe_c has been below 0.35 s.
    /// </summary>
    private bool deathExp_pp;
    private int yuruuc_m;
    
    public ParticleSystem deathExp_ps;

    /// <summary>
    /// Mode codes start at 0, the idle state the Bt methods switch from. The scene needs an object
    /// named deathExplosion with a ParticleSystem, or the last line throws.
    /// </summary>
    void  Start (){
        cx0 = GameObject.Find("cubex0");
        cx1 = GameObject.Find("cubex1");
        z = GameObject.Find("czehir1");
        h = Screen.height;
        w = Screen.width;

        rdr = GameObject.Find("aaaardr");
        rende = GetComponentInChildren<Renderer>();
        
        speed = 0.0f;

        Ana.yilan_mode = 0;
        Ana.atli_m = 0;
        Ana.m_aaaa=0;

        deathExp_ps = GameObject.Find ("deathExplosion").GetComponent<ParticleSystem>();
    }

    void  Update (){
        
        if(!Ana.game_b)return;

        if(col_stay_b){
            // Unscaled time, so time-scale changes do not stretch the half-second limit.
            col_stay_t+=Time.unscaledDeltaTime;
            if (col_stay_t > 0.5f) {
                col_stay_t = 0.0f;
                col_stay_b = false;
                col_stay_tb = true;
            }else{
                col_stay_tb = false;
            }

            
        }

        // Padding with "0000" keeps the Substring calls in range even when fps or fpst is still
        // null. Example: fps "58.73" and fpst "59.9" give "58x59.9".
        string fpsStr = fps + "0000";
        string fpstStr = fpst + "0000";
        string fpsStr2 = fpsStr.Substring(0,2) + "x" + fpstStr.Substring(0,4);
        
        if(Ana.fps_label!=null) Ana.fps_label.text = fpsStr2 + "-" + SystemInfo.processorType;

        if(zehir_t>0.0f){
            zehir_t-=Time.deltaTime;
        }
        if(Ana.snake_die) {
            rende.enabled = false;
        }

        PerformansOlcer();
        // During the hold the body is still clamped and damped, but Multi, steering and Pozisyon
        // are skipped.
        if(donkal_c > 0) {
            donkal_c-=5;
            Ana.yilandur = true;
            Duzeltme();
            return;
        }else{
            Ana.yilandur = false;
        }

        Multi();

        // Flags latched by BtRightx/BtLeftx make the turn repeat every frame until cleared.
        if (right_b) BtRight();
        if (left_b) BtLeft();

        Pozisyon();
        Duzeltme();

        Saldiri();
    }


    /// <summary>
    /// darbe_c counts up while an attack lasts, and the attack ends once it passes darbe_t. Before
    /// 0.35 s the explosion is armed. After that, the first frame with the particles idle applies
    /// the impulse, plays the particles and takes 0.05 energy, then disarms.
    /// </summary>
    private void Saldiri() {
        if(Ana.saldiri_var_b) {
            Ana.darbe_c+=Time.deltaTime;
            if(Ana.darbe_c > Ana.darbe_t)Ana.saldiri_var_b=false;

            if(Ana.darbe_c>0.35f) {
                if(!deathExp_ps.isPlaying && deathExp_pp) {
                    Ana.aaaa.rigidbody.AddForce(Ana.darbe_kuvvet,ForceMode.Impulse);
                    deathExp_pp = false;
                    deathExp_ps.Play();
                    Ana.EnerjiAzalt(0.05f);
                }
            } else {
                deathExp_pp = true;
            }
        }
    }

    /// <summary>
    /// Runs after every Update, so Ana.visible_yuruyen_c is zeroed once per frame and counts anew
    /// in the next one.
    /// </summary>
    void LateUpdate() {

        if(!Ana.game_b) {
            rigidbody.velocity = Vector3.zero;
            rigidbody.angularVelocity = Vector3.zero;

            totalc = 0;
            total = 0;
            totaltc = 0;
            totalt = 0;

            return;
        }

        Ana.visible_yuruyen_c = 0;
    }

    /// <summary>
    /// The short window closes after 0.5/deltaTime frames, about 30 frames at 60 fps. The rate is
    /// frames divided by time: 31 frames over 0.52 s give about 59.6. The long window closes every
    /// ten seconds of frame time.
    /// </summary>
    private void PerformansOlcer() {
        float fl = Time.deltaTime;

        total+=fl;
        totalc+=1.0f;
        totalt+=fl;
        totaltc+=1.0f;
        c_fizikivme+=1.0f;

        if (c_fizikivme > 0.5f / Time.deltaTime) {
            c_fizikivme = 0;

            fps = (1.0f/(total/totalc)).ToString();
            total = 0;
            totalc = 0;
        }

        fps_cc+=Time.deltaTime;
        if ( fps_cc > 10.0f) {
            fps_cc=0;
            fpst = (1.0f/(totalt/totaltc)).ToString();
            totalt = 0;
            totaltc = 0;
        }
    }

    private void Duzeltme() {

        // Only modes 1, 2 and 7, which BtWalk, BtRun and BtCreep set, keep their speed. Every
        // other mode stops forward motion each frame.
        if(Ana.m_aaaa != 1 && Ana.m_aaaa != 2 && Ana.m_aaaa != 7) {
            speed = 0.0f;
        }

        // Clamps x and z to the square from -XZLIM to XZLIM; y is left free.
        if (transform.position.x > Ana.XZLIM) {
            transform.position = new Vector3(Ana.XZLIM,transform.position.y,transform.position.z);
        }
        if (transform.position.x < -Ana.XZLIM) {
            transform.position = new Vector3(-Ana.XZLIM,transform.position.y,transform.position.z);
        }
        
        if (transform.position.z > Ana.XZLIM) {
            transform.position = new Vector3(transform.position.x,transform.position.y,Ana.XZLIM);
        }
        if (transform.position.z < -Ana.XZLIM) {
            transform.position = new Vector3(transform.position.x,transform.position.y,-Ana.XZLIM);
        }

        float x_aci = Ana.Aci180(transform.rotation.eulerAngles.x);
        float z_aci = Ana.Aci180(transform.rotation.eulerAngles.z);

        // Angles above 180 are shifted into -180..180, so the sign gives the tilt direction.
        if (x_aci > 180.0f) x_aci-=360.0f;
        if (z_aci > 180.0f) z_aci-=360.0f;

        float iLim1 = 45.0f;
        float iSpin1 = 1.0f;
        float iLim2 = 89.0f;

        // Roll is removed in full every frame.
        if (z_aci != 0.0f) {
            transform.Rotate(0, 0, -z_aci);
        }

        // Yukarı aşağı baktırma yasağı
        if (x_aci > iLim1) {
            transform.Rotate(-iSpin1, 0.0f, 0.0f);
        }
        if (x_aci < -iLim1) {
            transform.Rotate(iSpin1, 0, 0);
        }
        // Başı dik tutma

        if (x_aci > iLim2) {
            transform.Rotate(-iLim2, 0.0f, 0.0f);
        }
        if (x_aci < -iLim2) {
            transform.Rotate(iLim2, 0, 0);
        }

        // hareket damping
        rigidbody.angularVelocity *= 0.9f;
        // Horizontal velocity loses 10% per frame. Vertical velocity is first multiplied by 0.99,
        // then by 0.3 when rising or 2.3 when falling. A fall of -1 thus becomes about -2.28
        // within the frame.
        rigidbody.velocity = new Vector3(rigidbody.velocity.x*0.9f,rigidbody.velocity.y*0.99f,rigidbody.velocity.z*0.9f);

        if(rigidbody.velocity.y > 0) {
            rigidbody.velocity = new Vector3(rigidbody.velocity.x,rigidbody.velocity.y*0.3f,rigidbody.velocity.z);
        }else{
            rigidbody.velocity = new Vector3(rigidbody.velocity.x,rigidbody.velocity.y*2.3f,rigidbody.velocity.z);
        }
    }

    /// <summary>
    /// Ignored in modes 4, 5 and 6. In atli_m mode 3, only the "archerm" child turns, with its
    /// local yaw clamped to ±12 degrees. Otherwise the body turns.
    /// </summary>
    private void SagaSola(float aci) {
        if(Ana.m_aaaa == 6 || Ana.m_aaaa == 4 || Ana.m_aaaa == 5 || Ana.m_aaaa == 6) return;

        if(Ana.atli_m == 3) {
            float f00 = Time.deltaTime/0.01666f;
            aci*=f00;
            aci*=DONUSHIZI;
            GameObject archerm_go = GameObject.Find("archerm");
            float f0 = archerm_go.transform.localRotation.eulerAngles.y;
            f0 = Ana.Aci180(f0);
            f0+=aci;
            if(f0 < -12) f0=-12;
            if(f0 > 12) f0=12;
            archerm_go.transform.localRotation = Quaternion.Euler(archerm_go.transform.localRotation.eulerAngles.x,f0,0);
        }else{

            // deltaTime/0.01666 scales the step to frame length: at 30 fps the factor is about 2,
            // so the turn per second matches 60 fps. ACI at 60 fps turns 2.2 × 0.7 = 1.54 degrees
            // per frame.
            float f0 = Time.deltaTime/0.01666f;
            aci*=f0;
            aci*=0.7f;
            transform.Rotate(0,aci,0);
            y_aci = transform.rotation.eulerAngles.y;
            // atli_mb records the turn direction, 1 for right and 2 for left; Multi resets it to
            // 0.
            if (aci > 0) Ana.atli_mb = 1;
            if (aci < 0) Ana.atli_mb = 2;
        }
    }

    /// <summary>
    /// Pitch only acts in atli_m mode 3, aiming "archerm" between -16 and 8 degrees; in other modes
    /// it does nothing.
    /// </summary>
    private void YukAs(float aci) {
        if(Ana.atli_m == 3) {
            float f00 = Time.deltaTime/0.01666f;
            aci*=f00;
            aci*=DONUSHIZI;
            GameObject archerm_go = GameObject.Find("archerm");
            float f0 = archerm_go.transform.localRotation.eulerAngles.x;
            f0 = Ana.Aci180(f0);
            f0+=aci;
            if(f0 < -16) f0=-16;
            if(f0 > 8) f0=8;
            archerm_go.transform.localRotation = Quaternion.Euler(f0,archerm_go.transform.localRotation.eulerAngles.y,0);
        }
    }
    
    private void Pozisyon() {
        float hiz2 = this.speed;
        // Contact caps speed at 2.3, and col_stay_tb applies the same cap once after the contact
        // timer expires.
        if(col_stay_b) hiz2 = Mathf.Min(hiz2, 2.3f);
        if(col_stay_tb) {
            hiz2 = Mathf.Min(hiz2, 2.3f);
            col_stay_tb = false;
        }

        yon = y_aci;
        float f0 = Time.deltaTime * hiz2;

        // Character choice select_i 1, 2 or 3 raises the step by 20%, 40% or 60%.
        if (Ana.select_i == 3) {
            f0 *= 1.6f;
        } else if (Ana.select_i == 2) {
            f0 *= 1.4f;
        } else if (Ana.select_i == 1) {
            f0 *= 1.2f;
        }

        // More than 4.5 units above the terrain height from Ana.TerH, the body does not advance.
        if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) > 4.5f) {
            f0 = 0;
        }

        // Steeper negative pitch slows the step more; Aci180 of -20 degrees gives ×0.8.
        if (Ana.Aci180(transform.rotation.eulerAngles.x) < -37.0f) {
            f0 *= 0.6f;
        } else if (Ana.Aci180(transform.rotation.eulerAngles.x) < -25.0f) {
            f0 *= 0.7f;
        } else if (Ana.Aci180(transform.rotation.eulerAngles.x) < -15.0f) {
            f0 *= 0.8f;
        } else if (Ana.Aci180(transform.rotation.eulerAngles.x) < -10.0f) {
            f0 *= 0.9f;
        }

        // The step follows the body's local forward axis, so the pitch also tilts the movement.
        transform.position = transform.position + transform.TransformDirection(Vector3.forward * f0);
    }

    /// <summary>
    /// These set and clear the flags that make Update call BtRight or BtLeft each frame.
    /// </summary>
    private void BtRightx(){ right_b=true; }
    private void BtRightn(){ right_b=false; }
    private void BtLeftx(){ left_b=true; }
    private void BtLeftn(){ left_b=false; }
    private void BtRight(){
        
        // Idle mode 0 becomes 10 and mode 12 becomes 11 before turning; BtLeft maps both to 11.
        if (Ana.m_aaaa == 0) {
            Ana.m_aaaa = 10;
        }

        if (Ana.m_aaaa == 12) {
            Ana.m_aaaa = 11;
        }

        if(Ana.atli_m == 3) {
            SagaSola(0.44f);
        }else{
            SagaSola(ACI);
        }

    }
    private void BtLeft(){
        
        if (Ana.m_aaaa == 0) {
            Ana.m_aaaa = 11;
        }

        if (Ana.m_aaaa == 12) {
            Ana.m_aaaa = 11;
        }
        
        if(Ana.atli_m == 3) {
            SagaSola(-0.44f);
        }else{
            SagaSola(-ACI);
        }
    }
    private void BtUp(){
        
        if(Ana.atli_m == 3) {
            YukAs(0.44f);
        }else{
            YukAs(ACI);
        }
    }
    private void BtDown(){
        if(Ana.atli_m == 3) {
            YukAs(-0.44f);
        }else{
            YukAs(-ACI);
        }
    }

    /// <summary>
    /// Negative speed makes Pozisyon move the body backwards, at 0.6 of speedrun.
    /// </summary>
    private void BtWalk() {
        {
            speed = Ana.speedrun * -0.6f;
            
            Ana.m_aaaa = 1;
        }
    }
    private void BtWalkNot() {

        // Gravity is switched back on, and a walk in mode 1 ends in idle at Ana.speed.
        rigidbody.useGravity = true;

        {
            if (Ana.m_aaaa == 1) {
                speed = Ana.speed;
                Ana.m_aaaa = 0;
            }
        }

        if (Ana.m_aaaa == 13|| Ana.m_aaaa==14) {
            if (Ana.mb_aaaa == 0) {
                speed = Ana.speed;
            }
        }
    }
    /// <summary>
    /// Modes 0, 1, 2, 10, 11 and 12 switch to running mode 2 at three times speedrun. Mode 6 keeps
    /// its code, though Duzeltme still zeroes its speed. Any other mode stops. With Ana.fps_b set,
    /// speedrun 2 gives 6 × 0.7 = 4.2.
    /// </summary>
    private void BtRun() {

        if (Ana.m_aaaa == 0) {
            Ana.m_aaaa = 2;
            speed = Ana.speedrun * 3;
        } else if (Ana.m_aaaa == 1) {
            Ana.m_aaaa = 2;
            speed = Ana.speedrun * 3;
        } else if(Ana.m_aaaa == 10 || Ana.m_aaaa == 11) {
            Ana.m_aaaa = 2;
            speed = Ana.speedrun * 3;
        } else if(Ana.m_aaaa == 12) {
            Ana.m_aaaa = 2;
            speed = Ana.speedrun * 3;
        } else if (Ana.m_aaaa == 2) {
            Ana.m_aaaa = 2;
            speed = Ana.speedrun * 3;
        } else if (Ana.m_aaaa == 6) {
            Ana.m_aaaa = 6;
            speed = Ana.speedrun * 3;
        } else {
            speed = 0;
        }

        if (Ana.fps_b) speed*=0.7f;
    }
    /// <summary>
    /// Multi calls this on every frame without walk or run input, so modes 1 and 2 fall back to
    /// idle at once.
    /// </summary>
    private void NotRun() {
        {
            if (Ana.m_aaaa == 1 || Ana.m_aaaa == 2) {
                Ana.m_aaaa = 0;
                speed = 0;
            }
        }
        Ana.run_b = true;

    }
    /// <summary>
    /// Creeping at half speedrun is allowed from modes 0, 12 and 7; any other mode stops.
    /// </summary>
    private void BtCreep() {
        if (Ana.m_aaaa == 0) {
            Ana.m_aaaa = 7;
            speed = Ana.speedrun * 0.5f;
        } else if (Ana.m_aaaa == 12) {
            Ana.m_aaaa = 7;
            speed = Ana.speedrun * 0.5f;
        } else if (Ana.m_aaaa == 7) {
            Ana.m_aaaa = 7;
            speed = Ana.speedrun * 0.5f;
        } else {
            speed = 0;
        }
    }
    private void BtNotCreep() {
        {
            if (Ana.m_aaaa == 7) {
                Ana.m_aaaa = 0;
                speed = 0;
            }
        }
    }

    /// <summary>
    /// Sets the flag before calling BtRun, which recomputes speed from scratch. The 0.7 factor
    /// therefore applies once, even if BtRun already ran this frame.
    /// </summary>
    private void BtFps() {
        Ana.fps_b=true;

        BtRun();
    }
    private void BtNotFps() {
        Ana.fps_b=false;
    }

    private void BtPaw() {
        // Returning while mode 4 is active makes a held key act only on the frame the mode
        // changes.
        if(Ana.m_aaaa == 4) return;

        Ana.m_aaaa = 4;
        // During an incoming attack younger than 0.45 s, the swipe only changes the mode.
        if(Ana.saldiri_var_b && Ana.darbe_c < 0.45f) return;
        
        // zebra_var is consumed here, so one target flag allows at most one hit.
        bool n_zebra_var = Ana.zebra_var;
        Ana.zebra_var = false;

        if(Ana.saldiri_var_b || n_zebra_var) {
            if(Ana.saldiran_go != null) {
                Ana.saldiran_go.rigidbody.AddForce(Vector3.up * 100 + transform.TransformDirection(Vector3.left * 400 + Vector3.forward * 150));
                Ana.saldiran_go.rigidbody.AddTorque(new Vector3(Random.RandomRange(200f,2000f),Random.RandomRange(500f,5000f),Random.RandomRange(400f,4000f)));
                
                // Damage is dealt only when the blood particles are idle; otherwise the method
                // returns without the sound.
                if(!Ana.bloodEff_ps.isPlaying) {
                    Ana.bloodEff_ps.Play();
                    // Damage is 0.2 by default, 0.25 for select_i 1 or 2, and 0.28 for 3.
                    float damage = 0.2f;
                    if (Ana.select_i == 3) {
                        damage = 0.28f;
                    } else if (Ana.select_i == 2) {
                        damage = 0.25f;
                    } else if (Ana.select_i == 1) {
                        damage = 0.25f;
                    }
                    Ana.saldiran_go.SendMessage("SnakeBite",damage);
                } else {
                    return;
                }
            }
        }
        
        Ana.as_fly.Play();
        Ana.m_aaaa = 4;
    }

    /// <summary>
    /// Same flow as BtPaw but for mode 5, with an upward and forward push and damage from 0.1 up to
    /// 0.4 for select_i 3.
    /// </summary>
    private void BtAttack() {
        if(Ana.m_aaaa == 5) return;
        
        Ana.m_aaaa = 5;
        if(Ana.saldiri_var_b && Ana.darbe_c < 0.45f) return;

        bool n_zebra_var = Ana.zebra_var;
        Ana.zebra_var = false;

        if(Ana.saldiri_var_b || n_zebra_var) {
            if(Ana.saldiran_go != null) {
                Ana.saldiran_go.rigidbody.AddForce(Vector3.up * 300 + transform.TransformDirection(Vector3.forward * 300));
                if(!Ana.bloodEff_ps.isPlaying) {
                    Ana.bloodEff_ps.Play();
                    float damage = 0.1f;
                    if (Ana.select_i == 3) {
                        damage = 0.4f;
                    }
                    else if (Ana.select_i == 2) {
                        damage = 0.3f;
                    }
                    else if (Ana.select_i == 1) {
                        damage = 0.2f;
                    }
                    Ana.saldiran_go.SendMessage("SnakeBite", damage);
                } else {
                    return;
                }
            }
        }

        Ana.as_fly.Play();
        Ana.m_aaaa = 5;
    }
    
    /// <summary>
    /// The tilt sensor turns only when its x reading has not weakened by more than 0.03 since the
    /// last event. f is cut toward zero, so small tilts give 0. set_sensor rescales: 0.5 gives ×1,
    /// 1 gives ×2.
    /// </summary>
    private void Multi() {
        
        if (UnityEngine.Input.accelerationEventCount > 0)
        {	
            float accx = UnityEngine.Input.acceleration.x;
            float accy = UnityEngine.Input.acceleration.y + Ana.clbr_y;

            // Positive when the tilt grew since the last event, negative when it shrank.
            float accx_f = Mathf.Abs(accx) - Mathf.Abs(accelX_z);
            float accy_f = Mathf.Abs(accy) - Mathf.Abs(accelY_z);
		
            // Stored before the check, so the next event compares against this reading whether or
            // not a turn happened.
            accelX_z = accx; 
            
            // X Eksenli dön
            if (accx_f > -0.03f) {
                float f = accx * BASOYNATACI;
                if (Ana.set_sensor < 0.5f) {
                    f*=(0.5f+Ana.set_sensor);
                }else{
                    f*=(Ana.set_sensor/0.5f);
                }
                // With set_sensor 0.5, accx 0.04 gives 0.8, which truncates to 0, so there is no
                // turn. accx 0.2 gives 4, and 1.2 reaches SagaSola.
                f = (int)f;

                if(Mathf.Abs(f) > 0) {
                	if (Ana.m_aaaa == 0) {
                	    Ana.m_aaaa = 10;
                	}
                	if (Ana.m_aaaa == 12) {
                	    Ana.m_aaaa = 10;
                	}
                }
                f*=0.3f;
                SagaSola(f);
            } else {
                Ana.atli_mb = 0;
            }

            accelY_z = accy; 
            
            // Y Eksenli dön
            if (accy_f > -0.03f) {
                float f = accy * BASOYNATACI;
                if (Ana.set_sensor < 0.5f) {
                    f*=(0.5f+Ana.set_sensor);
                }else{
                    f*=(Ana.set_sensor/0.5f);
                }
                f = (int)f;
                
                f*=0.4f;
                YukAs(f);
            }
        }
        
        // Walk input takes priority over run input.
        if(Ana.ctrl_walk_b || UnityEngine.Input.GetKey("down")) {
            BtWalk();
        } else if(Ana.ctrl_run_b || UnityEngine.Input.GetKey("up")) {
            BtRun();
        } else {
            NotRun();
        }

        // Without arrow keys atli_mb is cleared, even if the tilt set it earlier this frame.
        if(UnityEngine.Input.GetKey("right")) {
            BtRight();
        }else if(UnityEngine.Input.GetKey("left")) {
            BtLeft();
        }else{
            Ana.atli_mb = 0;
        }

        if(Ana.ctrl_attack_b || UnityEngine.Input.GetKey("z")) {
            BtAttack();
        }

        if(Ana.ctrl_paw_b || UnityEngine.Input.GetKey("x")) {
            BtPaw();
        }
        
        if(Ana.ctrl_fps_b || UnityEngine.Input.GetKey("f")) {
            BtFps();
        } else {
            BtNotFps();
        }
    }

    private void OnTriggerEnter (Collider col) {
    }
    
    /// <summary>
    /// The name gets "aa" appended so Substring(0,2) works for names shorter than two characters. A
    /// name like ka12 gives "ka".
    /// </summary>
    void OnCollisionEnter(Collision col) {
        if(!Ana.game_b)return;

        string onek = col.collider.name+"aa";
        onek = onek.Substring(0,2);

        if (onek == "ag") {

        }else if (onek == "ka") {
            col_stay_b = true;
        }else if (onek == "od") {
            col_stay_b = true;
        }else if (onek == "fi") {
            OnTriggerEnter(col.collider);
        }
    }

    void OnCollisionStay(Collision col) {
        if(!Ana.game_b)return;

        string onek = col.collider.name+"aa";
        onek = onek.Substring(0,2);

        if (onek == "ag") {

        }else if (onek == "ka") {
            col_stay_b = true;
        }else if (onek == "od") {
            col_stay_b = true;
        }
    }

    /// <summary>
    /// Any exit clears the flag, even while another contact continues.
    /// </summary>
    void OnCollisionExit(Collision co) {
        col_stay_b = false;
    }

    /// <summary>
    /// Clears the eaten, hold, speed, fly and death flags.
    /// </summary>
    private void Imp() {
        shark_yedi = false;
        donkal_c = 0;
        speed = 0;
        sinek_b = false;
        Ana.snake_die = false;
    }
}

/// <summary>
/// One level of Ana.levs: its mission (gorev_m what, gorev_h how many), time limit, star limits,
/// and the player's best score, stars and lock.
/// </summary>
public class Seviye {
    public int gorev_m;
    public int gorev_h;
    public float sure;
    public int starLim1, starLim2, starLim3;
    public int rekor_puan;
    public int stars;
    public bool lock_b;
}

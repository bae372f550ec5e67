/*
 * Drives the level-failed screen. While Shooter.is_game_over is set it blinks the try-again
 * button, and every frame it raycasts from the mouse to handle clicks on the try-again and social
 * buttons. The public best_score_show and totalscore_show each read and update a PlayerPrefs value
 * keyed by sceneNo. Each draws that value as up to four digit sprites taken from
 * best_score_texture. Try again reloads scene_name and resets static counters on score and
 * Shooter, because static fields keep their values across scene loads.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class setscores : MonoBehaviour
{
    /// <summary>
    /// Holds the stored best score once best_score_show has run; it is separate from score.scores,
    /// which carries the current game's points.
    /// </summary>
    [NonSerialized]
    public static int scores;
    /// <summary>
    /// Suffix for the PlayerPrefs keys, so sceneNo 1 reads "BestScore1" and "Total Score1".
    /// </summary>
    public int sceneNo;
    /// <summary>
    /// Scene reloaded on try again; Application.LoadLevel needs it to be a scene included in the
    /// build.
    /// </summary>
    public string scene_name;
    [NonSerialized]
    public static int total_can_falldown;
    /// <summary>
    /// Digit sprites indexed by digit value, so at least ten entries, 0 through 9, are needed.
    /// </summary>
    public Texture2D[] best_score_texture;
    /// <summary>
    /// Four digit slots: index 0 is the ones digit, 3 the thousands; totalscore_renderer uses the
    /// same layout.
    /// </summary>
    public Renderer[] best_score_renderer;
    public Renderer[] totalscore_renderer;
    public Texture2D[] tryagain_selector;
    private int best_score;
    private int total_score;
    public Renderer tryAgain_texture;
    private float waittimer;
    /// <summary>
    /// ans is the working remainder while splitting digits; a, b, c and d receive the ones, tens,
    /// hundreds and thousands.
    /// </summary>
    private int ans;
    private int a;
    private int b;
    private int c;
    private int d;
    
    public setscores() {
        this.sceneNo = 1;
        this.scene_name = "s1_level1";
    }
    
    public virtual void Start() {
        // GameObject.Find returns null when no object is named levelfailed, and the position
        // access then throws.
        GameObject.Find("levelfailed").transform.position = new Vector3(162.4392f, 41.87138f, 9.705078f);
    }
    
    public virtual void Update() {
        // the animation of try again button
        if (Shooter.is_game_over) {
            this.waittimer += Time.deltaTime;
            if (this.waittimer <= 0.5f) {
                this.tryAgain_texture.material.mainTexture = this.tryagain_selector[0];
            }
            else if ((this.waittimer > 0.5f) && (this.waittimer <= 1)) {
                this.tryAgain_texture.material.mainTexture = this.tryagain_selector[1];
            }
            else if (this.waittimer > 1) {
                this.waittimer = 0;
            }
        }
        // process the mouse click
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hitInfo;
        if (Physics.Raycast(ray.origin, ray.direction, out hitInfo)) {
            if (Input.GetButtonDown("Fire1")) {
                // if click the try again button the point will be cleared, and the game will reset
                if (hitInfo.collider.tag == "tryagain") {
                    // Static counters survive the load, so scores, fallen count and throws go to
                    // 0, the multiplier to 1 and the level to 1.
                    Application.LoadLevel(this.scene_name);
                    score.total_can_falldown = 0;
                    score.scores = 0;
                    Shooter.total_throw_ball = 0;
                    Shooter.scoreMultiples = 1;
                    Shooter.is_move_levelfailed = false;
                    Shooter.levelNo = 1;
                    Debug.Log("send");
                }
                // goto facebook page
                if (hitInfo.collider.tag == "FB") {
                    Application.OpenURL("https://www.facebook.com/samplegames/");
                }
            }
        }
    }
    
    public virtual void play() {
        // GetComponent returns null if no Animation component is attached, and Play then throws.
        this.GetComponent<Animation>().Play("FailSlide");
    }
    
    public virtual void best_score_show() {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the first positive score for a scene
        // is stored as the best.
        this.best_score = PlayerPrefs.GetInt("BestScore" + this.sceneNo);
        if (score.scores > this.best_score) {
            this.best_score = score.scores;
            PlayerPrefs.SetInt("BestScore" + this.sceneNo, this.best_score);
        }
        // Overwrites the static with the best score, not the current one.
        setscores.scores = this.best_score;
        // split the score into digits
        if (setscores.scores <= 9) {
            this.best_score_renderer[0].material.mainTexture = this.best_score_texture[setscores.scores];
            this.best_score_renderer[0].transform.localPosition = new Vector3(1, -18.51f, -49.12275f);
            this.best_score_renderer[1].GetComponent<Renderer>().enabled = false;
            this.best_score_renderer[2].GetComponent<Renderer>().enabled = false;
            this.best_score_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if ((setscores.scores >= 10) && (setscores.scores <= 99)) {
            // Example 42: ans = 4, a = 42 − 40 = 2, so slot 0 shows 2 at x 2 and slot 1 shows 4 at
            // x 1.
            this.ans = (setscores.scores / 10);
            this.a = (setscores.scores - (this.ans * 10));
            this.b = this.ans;
            this.best_score_renderer[0].material.mainTexture = this.best_score_texture[this.a];
            this.best_score_renderer[1].material.mainTexture = this.best_score_texture[this.b];
            this.best_score_renderer[0].transform.localPosition = new Vector3(2, -18.51f, -49.12275f);
            this.best_score_renderer[1].transform.localPosition = new Vector3(1, -18.51f, -49.12275f);
            this.best_score_renderer[1].GetComponent<Renderer>().enabled = true;
            this.best_score_renderer[2].GetComponent<Renderer>().enabled = false;
            this.best_score_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if ((setscores.scores >= 100) && (setscores.scores <= 999)) {
            // Example 347: c = 3 leaves 47, b = 4 leaves 7, a = 7; slots 2, 1, 0 show 3, 4, 7 at x
            // 1, 2, 3.
            this.ans = setscores.scores;
            this.c = (this.ans / 100);
            this.ans -= (this.c * 100);
            this.b = (this.ans / 10);
            this.ans -= (this.b * 10);
            this.a = this.ans;
            this.best_score_renderer[0].material.mainTexture = this.best_score_texture[this.a];
            this.best_score_renderer[1].material.mainTexture = this.best_score_texture[this.b];
            this.best_score_renderer[2].material.mainTexture = this.best_score_texture[this.c];
            this.best_score_renderer[0].transform.localPosition = new Vector3(3, -18.51f, -49.12275f);
            this.best_score_renderer[1].transform.localPosition = new Vector3(2, -18.51f, -49.12275f);
            this.best_score_renderer[2].transform.localPosition = new Vector3(1, -18.51f, -49.12275f);
            this.best_score_renderer[2].GetComponent<Renderer>().enabled = true;
            this.best_score_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if ((setscores.scores >= 1000) && (setscores.scores <= 9999)) {
            this.ans = setscores.scores;
            this.d = (this.ans / 1000);
            this.ans -= (this.d * 1000);
            this.c = (this.ans / 100);
            this.ans -= (this.c * 100);
            this.b = (this.ans / 10);
            this.ans -= (this.b * 10);
            this.a = this.ans;
            this.best_score_renderer[0].material.mainTexture = this.best_score_texture[this.a];
            this.best_score_renderer[1].material.mainTexture = this.best_score_texture[this.b];
            this.best_score_renderer[2].material.mainTexture = this.best_score_texture[this.c];
            this.best_score_renderer[3].material.mainTexture = this.best_score_texture[this.d];
            this.best_score_renderer[0].transform.localPosition = new Vector3(4, -18.51f, -49.12275f);
            this.best_score_renderer[1].transform.localPosition = new Vector3(3, -18.51f, -49.12275f);
            this.best_score_renderer[2].transform.localPosition = new Vector3(2, -18.51f, -49.12275f);
            this.best_score_renderer[3].transform.localPosition = new Vector3(1, -13.37005f, -49.12275f);
            this.best_score_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }
    
    public virtual void totalscore_show() {
        // Each call adds score.scores again, so two calls for one game count it twice;
        // TriggerZone.set_total_score writes the same key format when currentSceneno equals
        // sceneNo.
        this.total_score = PlayerPrefs.GetInt("Total Score" + this.sceneNo);
        PlayerPrefs.SetInt("Total Score" + this.sceneNo, (this.total_score + score.scores));
        this.total_score = PlayerPrefs.GetInt("Total Score" + this.sceneNo);
        // Clamp example: a stored 9990 plus 25 gives 10015, which is rewritten as 9999 so the
        // total fits four digits.
        if (this.total_score >= 9999) {
            PlayerPrefs.SetInt("Total Score" + this.sceneNo, 9999);
            this.total_score = PlayerPrefs.GetInt("Total Score" + this.sceneNo);
        }
        // Reuses the best_score field as the working value, so after this call it holds the total
        // rather than the best score.
        this.best_score = this.total_score;
        if (this.best_score <= 9) {
            this.totalscore_renderer[0].material.mainTexture = this.best_score_texture[this.best_score];
            this.totalscore_renderer[0].transform.localPosition = new Vector3(1, -20.81f, -50.3671f);
            this.totalscore_renderer[1].GetComponent<Renderer>().enabled = false;
            this.totalscore_renderer[2].GetComponent<Renderer>().enabled = false;
            this.totalscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if ((this.best_score >= 10) && (this.best_score <= 99)) {
            this.ans = (this.best_score / 10);
            this.a = (this.best_score - (this.ans * 10));
            this.b = this.ans;
            this.totalscore_renderer[0].material.mainTexture = this.best_score_texture[this.a];
            this.totalscore_renderer[1].material.mainTexture = this.best_score_texture[this.b];
            this.totalscore_renderer[0].transform.localPosition = new Vector3(2, -20.81f, -50.3671f);
            this.totalscore_renderer[1].transform.localPosition = new Vector3(1, -20.81f, -50.3671f);
            this.totalscore_renderer[1].GetComponent<Renderer>().enabled = true;
            this.totalscore_renderer[2].GetComponent<Renderer>().enabled = false;
            this.totalscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if ((this.best_score >= 100) && (this.best_score <= 999)) {
            this.ans = this.best_score;
            this.c = (this.ans / 100);
            this.ans -= (this.c * 100);
            this.b = (this.ans / 10);
            this.ans -= (this.b * 10);
            this.a = this.ans;
            this.totalscore_renderer[0].material.mainTexture = this.best_score_texture[this.a];
            this.totalscore_renderer[1].material.mainTexture = this.best_score_texture[this.b];
            this.totalscore_renderer[2].material.mainTexture = this.best_score_texture[this.c];
            this.totalscore_renderer[0].transform.localPosition = new Vector3(3, -20.81f, -50.3671f);
            this.totalscore_renderer[1].transform.localPosition = new Vector3(2, -20.81f, -50.3671f);
            this.totalscore_renderer[2].transform.localPosition = new Vector3(1, -20.81f, -50.3671f);
            this.totalscore_renderer[2].GetComponent<Renderer>().enabled = true;
            this.totalscore_renderer[3].GetComponent<Renderer>().enabled = false;
        }
        else if ((this.best_score >= 1000) && (this.best_score <= 9999)) {
            this.ans = this.best_score;
            this.d = (this.ans / 1000);
            this.ans -= (this.d * 1000);
            this.c = (this.ans / 100);
            this.ans -= (this.c * 100);
            this.b = (this.ans / 10);
            this.ans -= (this.b * 10);
            this.a = this.ans;
            this.totalscore_renderer[0].material.mainTexture = this.best_score_texture[this.a];
            this.totalscore_renderer[1].material.mainTexture = this.best_score_texture[this.b];
            this.totalscore_renderer[2].material.mainTexture = this.best_score_texture[this.c];
            this.totalscore_renderer[3].material.mainTexture = this.best_score_texture[this.d];
            this.totalscore_renderer[0].transform.localPosition = new Vector3(4, -20.81f, -50.3671f);
            this.totalscore_renderer[1].transform.localPosition = new Vector3(3, -20.81f, -50.3671f);
            this.totalscore_renderer[2].transform.localPosition = new Vector3(2, -20.81f, -50.3671f);
            this.totalscore_renderer[3].transform.localPosition = new Vector3(1, -20.81f, -50.3671f);
            this.totalscore_renderer[3].GetComponent<Renderer>().enabled = true;
        }
    }
}

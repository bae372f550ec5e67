/*
 * Gives a knockable object its scoring, sound and slow-motion behaviour. Update counts the object
 * once when it drops below y = -15 and asks score_board to redraw. Collisions with ground or
 * launcher play sounds when the sound preference is on, and a launcher hit on the fifth throw
 * briefly slows global time.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class TriggerZone : MonoBehaviour
{
    private int total_score;
    public bool is_collide_with_ground;
    public AudioClip SoundCollisionWithGround;
    public AudioClip SoundCollisionWithWall;
    public AudioClip SoundCollisionWithball;
    public bool is_fall_down_from_table;
    private bool is_sound_on;
    [NonSerialized]
    public static int currentSceneno;
    private bool is_slow_motion_on;
    private float waittimer;
    
    public virtual void Start() {
        // A missing "sound" key reads as 0, so sound defaults to off; the preference is read once
        // per object at Start.
        if (PlayerPrefs.GetInt("sound") == 0) {
            this.is_sound_on = false;
        }
        else {
            this.is_sound_on = true;
        }
    }
    
    public virtual void Update() {
        // if the object fall down from table the score will update
        if (!(this.transform.position.y > -15) && !this.is_fall_down_from_table) {
            this.is_fall_down_from_table = true;
            score.total_can_falldown++;
            score.scores += Shooter.scoreMultiples;
            GameObject.Find("score_board").SendMessage("showscore");
        }
        if (this.is_slow_motion_on) {
            // Time.timeScale is global and deltaTime is scaled, so 0.5 game seconds at 0.25 speed
            // last about 2 real seconds.
            Time.timeScale = 0.25f;
            this.waittimer += Time.deltaTime;
            if (this.waittimer >= 0.5f) {
                Time.timeScale = 1;
                this.is_slow_motion_on = false;
                this.waittimer = 0;
            }
        }
    }
    
    public virtual void OnCollisionEnter(Collision col) {
        // play ground sound
        if (!this.is_collide_with_ground && (col.transform.tag == "ground")) {
            if (this.is_sound_on) {
                this.GetComponent<AudioSource>().PlayOneShot(this.SoundCollisionWithGround);
            }
            this.is_collide_with_ground = true;
        }
        // play launch ball sound
        if (col.transform.tag == "launcher") {
            if (this.is_sound_on) {
                this.GetComponent<AudioSource>().PlayOneShot(this.SoundCollisionWithball);
            }
            // slow motion when hit on the 5th throw
            if (Shooter.total_throw_ball == 5) {
                this.is_slow_motion_on = true;
            }
        }
    }
    
    public virtual void set_total_score() {
        // Same accumulate-and-clamp as setscores.totalscore_show, but keyed by the static
        // currentSceneno.
        this.total_score = PlayerPrefs.GetInt("Total Score" + currentSceneno);
        PlayerPrefs.SetInt("Total Score" + currentSceneno, (this.total_score + score.scores));
        this.total_score = PlayerPrefs.GetInt("Total Score" + currentSceneno);
        if (this.total_score >= 9999) {
            PlayerPrefs.SetInt("Total Score" + currentSceneno, 9999);
        }
    }
}

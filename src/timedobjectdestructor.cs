/*
 * Destroys its GameObject timeOut seconds (default 1) after Awake, first detaching children when
 * detachChildren is set so they survive.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;
    
    public TimedObjectDestructor() {
        this.timeOut = 1;
    }
    
    public virtual void Awake() {
        // Scheduled once in Awake, so later timeOut changes have no effect.
        this.Invoke("DestroyNow", this.timeOut);
    }
    
    public virtual void DestroyNow() {
        if (this.detachChildren) {
            this.transform.DetachChildren();
        }
        UnityEngine.Object.DestroyObject(this.gameObject);
    }
}

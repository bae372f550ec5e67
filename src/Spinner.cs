/*
 * Component exposing two serialized speed values, rotationSpeed defaulting to 50 and speed
 * defaulting to 100.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class Spinner : MonoBehaviour
{
    public float rotationSpeed;
    public float speed;
    
    public Spinner() {
        this.rotationSpeed = 50;
        this.speed = 100;
    }
    
    public virtual void FixedUpdate() {
    }
}

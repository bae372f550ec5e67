/*
 * MonoBehaviour whose Start and Update hooks Unity invokes on its GameObject.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class extraballeffect : MonoBehaviour
{
    public virtual void Start() {
    }
    
    public virtual void Update() {
    }
}

/*
 * Caches the scene objects named Head and D_Ring at start; a click turns off kinematic mode on
 * both rigidbodies so physics starts moving them.
 */
using System;
using UnityEngine;
[Serializable]
public partial class LanyardDoFall : MonoBehaviour {
    private GameObject _head;
    private GameObject _dring;
    public LanyardDoFall() {
    }
    public virtual void Start() {
        this._head = GameObject.Find("Head");
        this._dring = GameObject.Find("D_Ring");
    }
    public virtual void Update() {
    }
    public virtual void OnClick() {
        // Start must have run first, or these cached fields are still null.
        this._head.rigidbody.isKinematic = false;
        this._dring.rigidbody.isKinematic = false;
    }
    public virtual void Main() {
    }
}

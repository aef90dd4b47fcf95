/*
 * Every frame, sets the rigidbody's angular drag to 2 and linear drag to 1, overriding other
 * changes.
 */
using System;
using UnityEngine;
[Serializable]
public class SetDrag : MonoBehaviour {
    public SetDrag() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        this.rigidbody.angularDrag = 2f;
        this.rigidbody.drag = 1f;
    }
    public virtual void Main() {
    }
}

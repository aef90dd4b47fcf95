/*
 * Records the object's starting local x and y, then writes them back every frame so only local z
 * can change.
 */
using System;
using UnityEngine;
[Serializable]
public partial class LockXY : MonoBehaviour {
    private float lockx;
    private float locky;
    public LockXY() {
    }
    public virtual void Start() {
        this.lockx = this.transform.localPosition.x;
        this.locky = this.transform.localPosition.y;
    }
    public virtual void Update() {
        // Vector3 is a struct copy, so each edit must be assigned back to take effect.
        Vector3 position = this.transform.localPosition;
        position.x = this.lockx;
        this.transform.localPosition = position;
        position = this.transform.localPosition;
        position.y = this.locky;
        this.transform.localPosition = position;
    }
    public virtual void Main() {
    }
}

/*
 * Releases the rigidbody into physics when hit faster than impactFactor, lifting the object by
 * yOffset and pushing it at the raised contact point and upward.
 */
using UnityEngine;
public class JCollateralDamage : MonoBehaviour {
    public float forceFactor = 20f;
    public float yOffset = 0.5f;
    public float impactFactor = 5f;

    void OnCollisionEnter(Collision col)
    {
        if (col.relativeVelocity.magnitude > impactFactor)
        {
            var p = transform.position;
            p.y += yOffset;
            var pg = col.contacts[0].point;
            pg.y += yOffset;
            transform.position = p;
            rigidbody.isKinematic = false;
            // Simulate an explosion
            rigidbody.AddForceAtPosition(col.relativeVelocity * forceFactor, pg);
            rigidbody.AddForce(Vector3.up * col.relativeVelocity.magnitude);
            // Removes only this script, so the push happens once.
            Destroy(this);
        }
    }
}

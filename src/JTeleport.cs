using UnityEngine;

public class JTeleport : MonoBehaviour
{
    public Transform dest;

    void OnTriggerEnter(Collider colInfo)
    {
        // Keeps the body's own height plus 0.1. A collider without an attached rigidbody throws
        // here.
        Vector3 v = dest.position;
        v.y = colInfo.attachedRigidbody.transform.position.y + 0.1f;
        colInfo.attachedRigidbody.transform.position = v;
    }
}

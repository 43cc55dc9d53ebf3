using UnityEngine;

public class JTeleport : MonoBehaviour
{
    public Transform dest;

    void OnTriggerEnter(Collider colInfo)
    {
        // Keeps the body's own height plus 0.1. A collider without an attached rigidbody moves
        // itself.
        Transform body = colInfo.attachedRigidbody ? colInfo.attachedRigidbody.transform : colInfo.transform;
        Vector3 v = dest.position;
        v.y = body.position.y + 0.1f;
        body.position = v;
    }
}

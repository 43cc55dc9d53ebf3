/*
 * Turns an arrow toward the finish target on the horizontal plane, relative to the car's own
 * rotation.
 */
using UnityEngine;

public class JShowDirection : MonoBehaviour
{

    public JFinish finish;
    public JCar car;

    void Update()
    {
        Vector3 direction = finish.Target() - car.transform.position;
        direction.y = 0;
        // Closer than about 0.32 units the direction is too short to aim, so the arrow keeps its
        // last rotation.
        if (direction.sqrMagnitude < 0.1)
        {
            return;
        }
        transform.rotation = Quaternion.LookRotation(direction) * Quaternion.Inverse(car.transform.rotation);
    }
}

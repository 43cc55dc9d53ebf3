/*
 * Replays a recorded route as a ghost car. Activate places it at the start stamp, or destroys it
 * if that stamp is invalid. Each physics step then copies the next recorded pose and velocity,
 * shifts one gear toward the recorded gear and passes the recorded steer and accel to HandleMotor.
 */
using UnityEngine;

public class JGhostCar : JCar
{
    public JRecordRoute playback;
    public int playbackPos;
    public int endPos;

    public void Activate(int startStamp, int endStamp)
    {
        playbackPos = startStamp;
        endPos = endStamp;

        if (playback.IsValid(playbackPos))
        {
            JCarPoint point = playback.GetHistory(playbackPos);
            transform.localPosition = point.pos;
            transform.localRotation = point.rot;
            gameObject.SetActiveRecursively(true);
        }
        else
        {
            Destroy(gameObject);
        }
    }
    
    void FixedUpdate()
    {
        if (playback == null)
        {
            return;
        }

        float tiltAroundZ = 0;
        float accel = 0;
        int gear = CurrentGear;

        // Stamps play from the start through endPos inclusive; past that the ghost removes itself.
        if (playbackPos > endPos)
        {
            Destroy(gameObject);
            return;
        }

        {
            JCarPoint point = playback.GetHistory(playbackPos++);
            tiltAroundZ = point.steer;
            accel = point.accel;
            gear = point.gear;
            transform.localPosition = point.pos;
            transform.localRotation = point.rot;
            rigidbody.velocity = point.vel;
        }

        // One shift per step, so a jump of several gears takes several steps.
        if (gear > CurrentGear)
        {
            ShiftUp();
        }
        else if (gear < CurrentGear)
        {
            ShiftDown();
        }

        HandleMotor(tiltAroundZ, accel);
    }
}

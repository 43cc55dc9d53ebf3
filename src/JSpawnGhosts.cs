/*
 * Each DoSpawn after the first clones the ghost template, which replays the recording from the
 * previous call's position to the current one.
 */
using UnityEngine;

public class JSpawnGhosts : MonoBehaviour
{
    public JGhostCar original;
    public JRecordRoute record;

    private int lastSaved = -1;

    private void Spawn(int startStamp, int endStamp)
    {
        JGhostCar ghost = (JGhostCar)Instantiate(original);
        ghost.Activate(startStamp, endStamp);
    }

    public void DoSpawn()
    {
        int pos = record.GetPos();
        // -1 marks that there was no earlier call, so the first call only records the position.
        if (lastSaved >= 0)
        {
            Spawn(lastSaved, pos);
        }
        lastSaved = pos;
    }
}

/*
 * On the R key, stops the body and keeps only its heading, turned by five times the Horizontal
 * axis and wrapped into 0 to 360 degrees. It then lifts the body one unit.
 */
using UnityEngine;

public class JFlipBack : MonoBehaviour
{
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("r"))
        {
            rigidbody.velocity = new Vector3(0, 0, 0);
            Vector3 angle = transform.localRotation.eulerAngles;
            angle.x = 0;
            angle.y = Mathf.Repeat(angle.y + Input.GetAxis("Horizontal") * 5, 360);
            angle.z = 0;
            transform.localRotation = Quaternion.Euler(angle);
            transform.localPosition = transform.localPosition + Vector3.up;
        }
    }
}

/*
 * Rotates the object about its Y axis each frame by the horizontal input axis times speed.
 */
using UnityEngine;

public class RotationController : MonoBehaviour
{
    public float speed = 1f;

    private void Update()
    {
        if (Input.GetAxis("Horizontal") != 0)
        {
            Vector3 yAxis = transform.eulerAngles;
            yAxis.y += Input.GetAxis("Horizontal") * speed;
            transform.eulerAngles = yAxis;
        }
    }
}

/*
 * Mouse look that turns an assigned object rather than its own, and keeps both running angles
 * inside their min and max limits.
 */
using System;
using UnityEngine;

[Serializable]
public class cam_reverse : MonoBehaviour
{
    public float sensityX, sensityY, minX, maxX, minY, maxY, minFov, maxFov, sensitivity;

    // The turn summed so far.
    private float rotaX, rotaY;

    // The object to turn, set in the scene.
    public Component GameObject;

    public cam_reverse()
    {
        sensityX = 0.8f;
        sensityY = 0.8f;
        minX = -90f;
        maxX = 90f;
        minY = -90f;
        maxY = 90f;
        minFov = 15f;
        maxFov = 56f;
        sensitivity = 10f;
    }

    public virtual void Start()
    {
        Screen.showCursor = false;
        Screen.lockCursor = true;
    }

    public virtual void Update()
    {
        rotaY += Input.GetAxis("Mouse Y") * sensityY;

        // The running sum itself is clamped each frame, so it cannot drift past a limit. At 89, a
        // mouse move of 3 adds 2.4 and gives 91.4, which clamps to 90.
        rotaY = Mathf.Clamp(rotaY, minY, maxY);

        rotaX += Input.GetAxis("Mouse X") * sensityX;

        rotaX = Mathf.Clamp(rotaX, minX, maxX);

        // GameObject must be assigned in the scene, or this line throws.
        GameObject.transform.localEulerAngles = new Vector3(-rotaY, rotaX, 0);
    }
}

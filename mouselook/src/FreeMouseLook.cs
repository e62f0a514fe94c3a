/*
 * Turns the object this script sits on with the mouse. Start hides and locks the cursor, then each
 * Update adds the scaled mouse movement to two running angles and writes them as pitch and yaw.
 */
using System;
using UnityEngine;

[Serializable]
public class FreeMouseLook : MonoBehaviour
{
    public float sensityX, sensityY, minX, maxX, minY, maxY, minFov, maxFov, sensitivity;

    // The turn summed so far.
    private float rotaX, rotaY;

    public FreeMouseLook()
    {
        sensityX = 0.8f;
        sensityY = 0.8f;
        minX = -75f;
        maxX = 75f;
        minY = -60f;
        maxY = 60f;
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
        // Neither angle is clamped, so both can grow without bound.
        rotaY += Input.GetAxis("Mouse Y") * sensityY;

        rotaX += Input.GetAxis("Mouse X") * sensityX;


        // Pitch is negated so that moving the mouse up tilts the view up.
        this.transform.localEulerAngles = new Vector3(-rotaY, rotaX, 0);
    }
}

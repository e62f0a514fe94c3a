/*
 * Turns an assigned object with the mouse, with a clamped pitch and an unclamped yaw offset by 180
 * degrees. It also zooms the main camera by changing its field of view with the scroll wheel.
 */
using System;
using UnityEngine;

[Serializable]
public class cam_test : MonoBehaviour
{
    public float sensityX, sensityY, minX, maxX, minY, maxY, minFov, maxFov, sensitivity;

    // The turn summed so far.
    private float rotaX, rotaY;

    // The object to turn, set in the scene.
    public Component GameObject;

    public cam_test()
    {
        sensityX = 0.7f;
        sensityY = 0.7f;
        minX = -60f;
        maxX = 60f;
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
        rotaY += Input.GetAxis("Mouse Y") * sensityY;

        rotaY = Mathf.Clamp(rotaY, minY, maxY);

        rotaX += Input.GetAxis("Mouse X") * sensityX;


        // The -180 offset means that with no mouse input the object rests at a yaw of -180.
        GameObject.transform.localEulerAngles = new Vector3(-rotaY, rotaX - 180, 0);

        var fov = Camera.main.fieldOfView;
        fov += Input.GetAxis("Mouse ScrollWheel") * sensitivity;
        // These limits are literals, not minFov and maxFov. With a field of view of 50, a scroll
        // of 0.1 at sensitivity 10 gives 51.
        fov = Mathf.Clamp(fov, 15, 55);
        Camera.main.fieldOfView = fov;
    }
}

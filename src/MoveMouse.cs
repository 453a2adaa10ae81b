using UnityEngine;

/// <summary>
/// While the right mouse button is held, orbits the camera around its parent.
/// </summary>
public class MoveMouse : MonoBehaviour
{
    Vector3 MousePos;
    public GameObject go;
    private Camera goCamera;
    private float MyAngle;
    /// <summary>
    /// Camera.main must have a parent, or the go lookup fails.
    /// </summary>
    void Start()
    {
        goCamera = Camera.main;
        go = goCamera.transform.parent.gameObject;
    }
    void Update()
    {
        MousePos = Input.mousePosition;
    }
    void FixedUpdate()
    {
        if (Input.GetMouseButton(1))
        {
            //camera position
            // The offset from screen centre divided by width gives about -0.5 to 0.5. For example,
            // x=1440 on a 1920-wide screen gives 0.25 degrees per physics step.
            MyAngle = (MousePos.x - Screen.width / 2) / Screen.width;
            goCamera.transform.RotateAround(go.transform.position, goCamera.transform.up, MyAngle);
        }
    }
}

/*
 * Orbits this object around the world origin's up axis at angle/time degrees per second.
 */
using UnityEngine;

public class ContinuousRotationScript : MonoBehaviour {

    public float angle = 360f;
    public float time = 10f;

    Vector3 axis = Vector3.up;

    void FixedUpdate ()
    {
        transform.RotateAround(Vector3.zero, axis, angle * Time.deltaTime / time);
    }
}

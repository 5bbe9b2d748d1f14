/*
 * Spins the object about its local Z axis by `m_RotateSpeed` degrees every frame.
 */
using UnityEngine;

public partial class Rotate : MonoBehaviour {
    public float m_RotateSpeed = 5.0f;
    private void Update () {
        transform.Rotate (Vector3.forward,m_RotateSpeed);
    }
}

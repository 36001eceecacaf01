/*
 * Draws an editor gizmo for its transform: a half-unit ray along local forward, and a cube in the
 * object's rotation that is sized by GSize.
 */
using UnityEngine;

public class GizmoObject : MonoBehaviour {


    public Color GColor = Color.white;
    public float GSize = 1;


    private void OnDrawGizmos()
    {
        Gizmos.color = GColor;

        Vector3 forward = transform.TransformDirection(Vector3.forward) / 2;
        Gizmos.DrawRay(transform.position, forward);

        Matrix4x4 rotationMat = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one * GSize);
        // The matrix already scales by GSize, so the cube ends up GSize squared in world units.
        // For example, GSize 2 gives a 4-unit cube.
        Gizmos.matrix = rotationMat;
        Gizmos.DrawCube(Vector3.zero, Vector3.one * GSize);


    }

    void OnTriggerEnter(Collider other)
    {
        
    }

    void OnTriggerExit(Collider other)
    {
        
    }
}

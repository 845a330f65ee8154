/*
 * Builds a flat ProBuilder plane, travel units square with 25 by 25 subdivisions, then every frame
 * moves this object along a Perlin-noise path above it and paints blue the face whose centre is
 * nearest, turning the previously painted face back to white.
 */
using ProBuilder2.Common;
using UnityEngine;

/// <summary>
/// A simple script that generates a flat plane and highlights the face of it nearest to this object,
/// which wanders over the plane.
/// </summary>

public class HighlightNearestFace : MonoBehaviour {

    public float travel = 50f;
    public float speed = .2f;

    private pb_Object target;
    private pb_Face nearest;

    void Start()
    {
        // This step just creates a simple flat plane to use as the target 
        target = pb_ShapeGenerator.PlaneGenerator(travel, travel, 25, 25, Axis.Up, false);

        target.SetFaceMaterial(target.faces, pb_Constant.DefaultMaterial);

        target.transform.position = new Vector3( travel * .5f, 0f, travel * .5f );

        target.ToMesh();
        target.Refresh();
        
        // adjust the camera just so we can see the target from above :)
        Camera cam = Camera.main;
        cam.transform.position = new Vector3(25f, 40f, 0f);
        cam.transform.localRotation = Quaternion.Euler( new Vector3(65f, 0f, 0f) );
    }

    void Update()
    {
        // PerlinNoise gives values of roughly 0 to 1, so x and z stay about within 0 to travel at
        // a fixed height of 2; the +1 offset keeps z from simply mirroring x.
        float t = Time.time * speed;
        Vector3 pos = new Vector3(
            Mathf.PerlinNoise(t, t) * travel,
            2f,
            Mathf.PerlinNoise(t+1f, t+1f) * travel );
        transform.position = pos;

        if (target == null) {
            Debug.LogWarning("Missing the ProBuilder Mesh target!");
            return;
        }

        // Convert the moving object's position to pb local space
        Vector3 movementPosition = target.transform.InverseTransformPoint( transform.position );

        // revert the last nearest face
        if(nearest != null)
            target.SetFaceColor(nearest, Color.white);

        // find the nearest face
        int count = target.faces.Length;

        // default to first face
        nearest = target.faces[0];
        float dist = Mathf.Infinity;
        // FaceCenter works on the mesh's local vertices, which is why the position was converted
        // above; because the test is a strict <, a tie keeps the earlier face.
        for (int i = 0; i < count; i++)
        {
            float test = Vector3.Distance(movementPosition, FaceCenter(target, target.faces[i]));
            if (test < dist)
            {
                dist = test;
                nearest = target.faces[i];
            }
        }

        target.SetFaceColor(nearest, Color.blue);

        // Colour changes made with SetFaceColor only appear once RefreshColors pushes them to the
        // mesh.
        target.RefreshColors();
    }

    /// <summary>
    /// Averages the positions of the face's distinct vertices; for example, a quad with corners
    /// (0,0,0), (2,0,0), (0,0,2) and (2,0,2) gives (1,0,1).
    /// </summary>
    Vector3 FaceCenter(pb_Object pb, pb_Face face)
    {
        Vector3[] vertices = pb.vertices;
        Vector3 center = Vector3.zero;
        
        foreach(int i in face.distinctIndices)
        {
            center.x += vertices[i].x;
            center.y += vertices[i].y;
            center.z += vertices[i].z;
        }

        float div = face.distinctIndices.Length;
        center.x /= div;
        center.y /= div;
        center.z /= div;

        return center;
    }
}

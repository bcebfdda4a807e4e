// Stand-in of the rain-splash manager from Unity's sample rain package, written from the game's caller RainsplashBox: its boxes take the splash mesh and the area size from the manager on their parent.
using UnityEngine;

/// <summary>
/// Builds once, and shares with its RainsplashBox children, a mesh of flat splash quads scattered
/// over an areaSize x areaHeight x areaSize box that stands on the box's origin.
/// </summary>
public class RainsplashManager : MonoBehaviour
{
    public int numberOfParticles = 100;
    public float areaSize = 40.0f;
    public float areaHeight = 15.0f;
    public float particleSize = 0.2f;

    // A mesh holds at most 65535 vertices, four a quad.
    const int MaxParticles = 65535 / 4;

    Mesh mMesh;

    /// <summary>
    /// The splash mesh, built on the first call.
    /// </summary>
    public Mesh GetPreGennedMesh()
    {
        if (mMesh == null)
        {
            mMesh = BuildMesh();
        }
        return mMesh;
    }

    Mesh BuildMesh()
    {
        int count = Mathf.Clamp(numberOfParticles, 0, MaxParticles);
        Vector3[] vertices = new Vector3[count * 4];
        Vector3[] normals = new Vector3[count * 4];
        Vector2[] uvs = new Vector2[count * 4];
        int[] triangles = new int[count * 6];

        float half = areaSize * 0.5f;
        float s = particleSize * 0.5f;
        for (int i = 0; i < count; i++)
        {
            Vector3 center = new Vector3(Random.Range(-half, half), Random.Range(0.0f, areaHeight), Random.Range(-half, half));
            int v = i * 4;
            vertices[v] = new Vector3(center.x - s, center.y, center.z - s);
            vertices[v + 1] = new Vector3(center.x + s, center.y, center.z - s);
            vertices[v + 2] = new Vector3(center.x + s, center.y, center.z + s);
            vertices[v + 3] = new Vector3(center.x - s, center.y, center.z + s);
            uvs[v] = new Vector2(0.0f, 0.0f);
            uvs[v + 1] = new Vector2(1.0f, 0.0f);
            uvs[v + 2] = new Vector2(1.0f, 1.0f);
            uvs[v + 3] = new Vector2(0.0f, 1.0f);
            for (int k = 0; k < 4; k++)
            {
                normals[v + k] = Vector3.up;
            }

            // Clockwise seen from above, so the quads face up.
            int t = i * 6;
            triangles[t] = v;
            triangles[t + 1] = v + 3;
            triangles[t + 2] = v + 2;
            triangles[t + 3] = v;
            triangles[t + 4] = v + 2;
            triangles[t + 5] = v + 1;
        }

        Mesh mesh = new Mesh();
        mesh.name = "RainsplashMesh";
        mesh.vertices = vertices;
        mesh.uv = uvs;
        mesh.normals = normals;
        mesh.triangles = triangles;
        mesh.RecalculateBounds();
        return mesh;
    }
}

using UnityEngine;

/// <summary>
/// Replaces the mesh with a line copy of its triangle edges and gives every material slot a flat
/// colour shader.
/// </summary>
public class WireframeRenderer : MonoBehaviour {
    private string lineshader = "Shader \"Unlit/Color\" { Properties { _Color(\"Color\", Color) = (0, 1, 1, 1)   } SubShader {  Lighting Off Color[_Color] Pass {} } }";

    void Start ()
    {
        Mesh originalMesh = gameObject.GetComponent<MeshFilter>().sharedMesh;
        MeshRenderer originalRenderer = gameObject.GetComponent<MeshRenderer>();
		
		Vector3[] origVertices = originalMesh.vertices;
		int[] origIndices = originalMesh.triangles;
		int origIndexCount = origIndices.Length;
		
		// Each triangle index becomes its own vertex, so the vertex count equals the index count.
		// Three per triangle.
		Vector3[] tempVertices = new Vector3[origIndexCount];
		for(int i = 0; i < tempVertices.Length; i++)
			tempVertices[i] = origVertices[origIndices[i]];
		
		Mesh lineMesh = new Mesh();
		lineMesh.vertices = tempVertices;
		lineMesh.name = "Generate Wireframe";
		
		int count = tempVertices.Length;
		int[] lineIndices = new int[count * 2];
		Vector2[] uv = new Vector2[count];
		Vector3[] normals = new Vector3[count];
		for(int i = 0; i < count; ++i)
		{
			lineIndices[2 * i] = i;
			lineIndices[2 * i + 1] = (i % 3 == 2) ? i - 2 : i + 1;
			uv[i] = new Vector2(0, 1);
			normals[i] = new Vector3(1, 1, 1);
		}
		
		lineMesh.uv = uv;
		lineMesh.normals = normals;
		// Each triangle contributes its three edges as separate line segments, so only
		// each triangle's outline is drawn.
		lineMesh.SetIndices(lineIndices, MeshTopology.Lines, 0);
		
		gameObject.GetComponent<MeshFilter>().mesh = lineMesh;

        Material lineMat = new Material(lineshader);
        originalRenderer.sharedMaterial = lineMat;

        int length = originalRenderer.sharedMaterials.Length;
        Material[] materials = new Material[length];

        for( int i = 0; i < length; i++ )
        {
            materials[i] = lineMat;
        }

        originalRenderer.sharedMaterials = materials;
        // Setting .materials on a renderer makes per-renderer material copies.
        originalRenderer.materials = materials;
	}
}

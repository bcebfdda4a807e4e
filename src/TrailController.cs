/*
 * Builds a fading ribbon mesh from timed pairs of left and right points. AddTrailSection puts the
 * newest pair at the front of the list; UpdateTrail counts lifetimes down, drops expired pairs
 * from the oldest end and rebuilds vertices, UVs, colours and triangles into fixed 560-slot
 * arrays. UpdateTrailTime refreshes only colours, and falls back to a rebuild without a second
 * countdown once any pair expires. Each adjacent pair forms one quad with its own four vertices,
 * UVs running 0 to 1 along it. Start must run first, since it creates the mesh, renderer and
 * arrays.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrailController : MonoBehaviour
{

    /// <summary>
    /// A section's colour runs from startColor when new to endColor at expiry, e.g. alltime 2 with
    /// 0.5 left is 75% of the way.
    /// </summary>
    public Color startColor = new Color(1f, 1f, 1f, 0.75f);
    public Color endColor = new Color(1f, 1f, 1f, 0f);

    /// <summary>
    /// Index 0 is the newest section and the end the oldest.
    /// </summary>
    private List<TrailSection> sections = new List<TrailSection>(); 
    private Material material;
    private Mesh mesh;

    /// <summary>
    /// Scratch reference for the loops; it carries nothing between calls.
    /// </summary>
    private TrailSection currentSection;

    /// <summary>
    /// Replaced by an exactly sized array on every rebuild; the 720 set in Start is only its first
    /// value.
    /// </summary>
    private int[] triangles;
    /// <summary>
    /// Shared buffers of 560 slots; N sections use 4(N-1), so the 101 sections the cap allows need
    /// 400.
    /// </summary>
    private Vector3[] vertices;
    private Vector2[] uv;
    private Color[] colors;


    /// <summary>
    /// Cached UV corners: u 0 at a quad's near end, 1 at its far end.
    /// </summary>
    private Vector2 v2right = Vector2.right;
    private Vector2 v2up = Vector2.up;
    private Vector2 v2up_right = Vector2.right + Vector2.up;
    private Vector2 v2zero = Vector2.zero;
    private Vector3 v3zero = Vector3.zero;

    class TrailSection{
        /// <summary>
        /// alltime keeps the starting lifetime for the colour fraction while time counts down
        /// toward 0.
        /// </summary>
        public float alltime;
        public float time;
        public Vector3 pointLeft;
        public Vector3 pointRight;

        public TrailSection(float time,Vector3 pLeft,Vector3 pRight)
        {
            alltime = this.time = time;

            pointLeft = pLeft;
            pointRight = pRight;
        }
    }

    public void AddTrailSection(Vector3 Point, Vector3 Point1, float time)
    {

        //限制大小，防止明明拖尾结束了可还是在渲染
        if (sections.Count >100)
        {
            return;
        }
        TrailSection dd = new TrailSection(time, Point, Point1);

        // Inserting at 0 shifts the whole list, and the new pair becomes the near end of quad 0.
        sections.Insert(0, dd);
    }

    public void ClearTrail()
    {
        // Zeroes and fades every slot the sections occupy, using the rebuild's index layout, then
        // empties the list; it needs the arrays from Start whenever sections exist.
        for (int i = 0; i < sections.Count; i++)
        {
            currentSection = sections[i];
            if (i == 0)
            {
                vertices[i * 4] = v3zero;
                vertices[i * 4 + 1] = v3zero;
                uv[i * 4] = v2zero;
                uv[i * 4 + 1] = v2up;

                colors[i * 4] = endColor;
                colors[i * 4 + 1] = endColor;
            }
            else if (i == sections.Count - 1)
            {
                vertices[i * 4 - 2] = v3zero;
                vertices[i * 4 + 1 - 2] = v3zero;
                uv[i * 4 - 2] = v2right;
                uv[i * 4 + 1 - 2] = v2up_right;

                colors[i * 4 - 2] = endColor;
                colors[i * 4 + 1 - 2] = endColor;

            }
            else
            {
                vertices[i * 4 - 2] = v3zero;
                vertices[i * 4 + 1 - 2] = v3zero;
                vertices[i * 4 + 2 - 2] = v3zero;
                vertices[i * 4 + 3 - 2] = v3zero;
                uv[i * 4 - 2] = v2zero;
                uv[i * 4 + 1 - 2] = v2up;
                uv[i * 4 + 2 - 2] = v2right;
                uv[i * 4 + 3 - 2] = v2up_right;

                colors[i * 4 - 2] = endColor;
                colors[i * 4 + 1 - 2] = endColor;
                colors[i * 4 + 2 - 2] = endColor;
                colors[i * 4 + 3 - 2] = endColor;

            }
        }
        mesh.vertices = vertices;
        mesh.colors = colors;
        mesh.uv = uv;
        mesh.triangles = null;
        mesh.RecalculateNormals();

        sections.Clear(); 
    }

    /// <summary>
    /// First pops expired sections from the old end, then rebuilds vertices and triangles for the
    /// rest; with fewer than two sections the mesh is left with no triangles.
    /// </summary>
    void CreateTrailMesh(bool updateTime)
    {
        // Only the oldest end is checked, so an expired section newer than an unexpired one stays
        // until that one expires too.
        while (sections.Count > 0)
        {
            if (sections[sections.Count - 1].time > 0)
            {
                break;
            }

            sections.RemoveAt(sections.Count - 1);


            // index is the removed section's old position, so clearing starts at its slots
            // 4·index−2; with no sections left, slots 0 and 1 are reset instead.
            int index = sections.Count;
            {
                if (sections.Count == 0)
                {
                    vertices[0] = v3zero;
                    vertices[1] = v3zero;
                    uv[0] = v2zero;
                    uv[1] = v2up;
                    colors[0] = endColor;
                    colors[1] = endColor;

                }
                else
                {

                    vertices[index * 4 - 2] = v3zero;
                    vertices[index * 4 + 1 - 2] = v3zero;
                    vertices[index * 4 + 2 - 2] = v3zero;
                    vertices[index * 4 + 3 - 2] = v3zero;
                    uv[index * 4 - 2] = v2zero;
                    uv[index * 4 + 1 - 2] = v2up;
                    uv[index * 4 + 2 - 2] = v2right;
                    uv[index * 4 + 3 - 2] = v2up_right;

                    colors[index * 4 - 2] = endColor;
                    colors[index * 4 + 1 - 2] = endColor;
                    colors[index * 4 + 2 - 2] = endColor;
                    colors[index * 4 + 3 - 2] = endColor;
                }
            }
        }

        // A quad needs two sections; with 0 or 1 the mesh gets an empty triangle list but keeps
        // the buffers.
        if (sections.Count >= 2)
        {
            // Two triangles per quad, e.g. 5 sections give 4 quads and 24 indices.
            triangles = new int[(sections.Count - 1) * 2 * 3];
            for (int i = 0; i < sections.Count; i++)
            {
                {
                    currentSection = sections[i];
                    if (updateTime)
                    {
                        // The countdown comes after pruning, so a section reaching 0 here is still
                        // drawn this frame and removed on the next call.
                        currentSection.time -= GameManager.GetDeltaTime();
                    }
                    // Time can go below 0 here, pushing the fraction past 1, which Color.Lerp
                    // clamps to endColor.
                    Color c = Color.Lerp(startColor, endColor, (currentSection.alltime - currentSection.time) / currentSection.alltime);
                    // Section 0 is only the near end of quad 0 (slots 0, 1), the last only the far
                    // end of the final quad; a middle section writes its points twice, e.g. i = 2
                    // fills 6, 7 as quad 1's far end and 8, 9 as quad 2's near end.
                    if (i == 0)
                    {
                        vertices[i * 4] = currentSection.pointLeft;
                        vertices[i * 4 + 1] = currentSection.pointRight;
                        uv[i * 4] = v2zero;
                        uv[i * 4 + 1] = v2up;

                        colors[i * 4] = c;
                        colors[i * 4 + 1] = c;

                    }
                    else if (i == sections.Count - 1)
                    {
                        vertices[i * 4 - 2] = currentSection.pointLeft;
                        vertices[i * 4 + 1 - 2] = currentSection.pointRight;
                        uv[i * 4 - 2] = v2right;
                        uv[i * 4 + 1 - 2] = v2up_right;

                        colors[i * 4 - 2] = c;
                        colors[i * 4 + 1 - 2] = c;
                    }
                    else
                    {
                        vertices[i * 4 - 2] = currentSection.pointLeft;
                        vertices[i * 4 + 1 - 2] = currentSection.pointRight;
                        vertices[i * 4 + 2 - 2] = currentSection.pointLeft;
                        vertices[i * 4 + 3 - 2] = currentSection.pointRight;
                        uv[i * 4 - 2] = v2zero;
                        uv[i * 4 + 1 - 2] = v2up;
                        uv[i * 4 + 2 - 2] = v2right;
                        uv[i * 4 + 3 - 2] = v2up_right;

                        colors[i * 4 - 2] = c;
                        colors[i * 4 + 1 - 2] = c;
                        colors[i * 4 + 2 - 2] = c;
                        colors[i * 4 + 3 - 2] = c;
                    }
                }

                if (i > 0)
                {
                    // Quad j uses slots 4j to 4j+3, near pair first; e.g. j = 1 gives triangles
                    // (5, 6, 4) and (5, 7, 6).
                    int j = i - 1;
                    triangles[j * 6] = j * 4 + 1;
                    triangles[j * 6 + 1] = j * 4 + 2;
                    triangles[j * 6 + 2] = j * 4;

                    triangles[j * 6 + 3] = j * 4 + 1;
                    triangles[j * 6 + 4] = j * 4 + 3;
                    triangles[j * 6 + 5] = j * 4 + 2;



                }
            }
            mesh.vertices = vertices;
            mesh.colors = colors;
            mesh.uv = uv;
            mesh.triangles = triangles;
            mesh.RecalculateNormals();

        }
        else if (mesh != null)
        {
            mesh.vertices = vertices;
            mesh.colors = colors;
            mesh.uv = uv;
            mesh.triangles = new int[0];
            mesh.RecalculateNormals();
        }
    }

    void Start()
    {
        MeshFilter meshfilter = gameObject.AddComponent<MeshFilter>();
        // MeshFilter.mesh hands back an instance owned by this filter, which every rebuild writes
        // into.
        mesh = meshfilter.mesh;
        material = Resources.Load<Material>("Tank/trail");
        vertices = new Vector3[560];
        colors = new Color[560];
        uv = new Vector2[560];
        triangles = new int[720];

        MeshRenderer meshRenderer = gameObject.AddComponent<MeshRenderer>();
        meshRenderer.receiveShadows = false;
        meshRenderer.castShadows = false;
        meshRenderer.material = material;
    }


    public void UpdateTrail(bool updateTime = true)
    {
        CreateTrailMesh(updateTime);
    }

    public void UpdateTrailTime()
    {
        if (mesh == null)
        {
            return;
        }

        // Once one expired section is found, colours stop updating for it and every older one,
        // since a full rebuild follows.
        bool findDreate = false;
        for (int i = 0; i < sections.Count; i++)
        {
            {
                currentSection = sections[i];

                currentSection.time -= GameManager.GetDeltaTime();
                if (currentSection.time <= 0)
                {
                    findDreate = true;
                }

                if (!findDreate)
                {
                    Color c = Color.Lerp(startColor, endColor, (currentSection.alltime - currentSection.time) / currentSection.alltime);
                    if (i == 0)
                    {
                        colors[i * 4] = c;
                        colors[i * 4 + 1] = c;
                    }
                    else if (i == sections.Count - 1)
                    {
                        colors[i * 4 - 2] = c;
                        colors[i * 4 + 1 - 2] = c;
                    }
                    else
                    {
                        colors[i * 4 - 2] = c;
                        colors[i * 4 + 1 - 2] = c;
                        colors[i * 4 + 2 - 2] = c;
                        colors[i * 4 + 3 - 2] = c;
                    }
                }
            }
        }
        if (findDreate)
        {
            // false keeps the rebuild from subtracting this frame's time a second time.
            UpdateTrail(false);
        }
        else
        {
            // A single section forms no quad, so there is nothing to recolour.
            if (sections.Count > 1)
            {
                mesh.colors = colors;
            }
        }

        // Runs on both paths, including after a full rebuild.
        mesh.RecalculateNormals();
        mesh.RecalculateBounds();
    }

}

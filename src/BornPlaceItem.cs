/*
 * Draws editor gizmo spheres for a numbered spawn point, coloured by its id, at its own position
 * or at each child's position if it has children. The id comes from the object's name; a BornPlace
 * on the parent supplies the radius and hides ids up to 8 or above 8 through its flags, and
 * without one the radius is 10.
 */
using UnityEngine;

public class BornPlaceItem : MonoBehaviour
{
    public bool DrawGizmos = true;

    void OnDrawGizmos()
    {
        if (!DrawGizmos)
        {
            return;
        }
        Transform t = transform;
        Transform parent = t.parent;
        if (parent == null)
            return;

        // The object's name must parse as an integer, or int.Parse throws and nothing is drawn.
        int id = int.Parse(t.gameObject.name);
        float range = 10.0f;
        BornPlace place = parent.GetComponent<BornPlace>();
        if (place != null)
        {
            range = place.BornPlaceItemRange;
            if (id <= 8 && !place.showMelee)
            {
                return;
            }
            if (id > 8 && !place.showTeam)
            {
                return;
            }
        }


        Color[] colors = new Color[] 
        { 
            Color.red,
            Color.gray,
            Color.green,
            Color.white,
            Color.yellow, 
            Color.blue,
            Color.black,
            Color.cyan,
            Color.magenta
        };


        // Nine colours cycle by id, e.g. id 10 gives index 1, gray.
        int index = id % colors.Length;
        if (index >= colors.Length)
        {
            index = 0;
        }
        Gizmos.color = colors[index];

        int chiildCount = t.childCount;
        if (chiildCount == 0)
        {
            Gizmos.DrawSphere(t.position, range);
        }
        else
        {
            for (int i = 0; i < chiildCount; i++)
            {
                Transform rq = t.GetChild(i);
                Gizmos.DrawSphere(rq.position, range);
            }
        }
    }
}

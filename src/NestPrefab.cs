/// <summary>
/// create one game object from prefab, ensure this object added to a unique parent,and move the components in the unique gameobjet to the prefab object.
/// </summary>
using UnityEngine;
using System.Reflection;

/// <summary>
/// Runs in the editor as well, so Awake rebuilds the nested instance while editing and
/// DestroyChildren has to pick immediate destruction outside play mode.
/// </summary>
[ExecuteInEditMode]
public class NestPrefab : MonoBehaviour
{
    public GameObject prefab;
    public bool moveComponents;
    public int adjustDepth;
    public bool autoUpdate = true;
    public bool Preview = true;
    private GameObject mNestPrefabGO;
    

    private string mLastPrefabUpdateTime;
/// <summary>
/// create nest prefab in advance,will facility the scene that with many of this kind of gameobject.
/// </summary>
/// <returns></returns>
    public GameObject CreateNestPrefabInAdvance()
    {
        if (prefab == null)
        {
            return null;
        }
        // When autoUpdate is off, nothing is created here and the method returns null until
        // InstantiatePrefab is run from the context menu.
        if(mNestPrefabGO == null && autoUpdate)
        {
            InstantiatePrefab();
        }
        return mNestPrefabGO;
					   
    }

    public GameObject nestPrefabGO
    {
        get { return mNestPrefabGO; }
    }
										  
								
  

    void Awake()
    {
        CreateNestPrefabInAdvance();
      
    }

    [ContextMenu("Update Prefab")]
    void InstantiatePrefab()
    {
        // Every existing child is removed first, so any object placed under this node by hand is
        // lost on each rebuild.
        DestroyChildren();
        mNestPrefabGO = Instantiate(prefab) as GameObject;
        // Every instance gets the same fixed name from NestPrefabConfig, so a lookup by name
        // cannot tell two nest prefabs apart.
        mNestPrefabGO.name = NestPrefabConfig.NEST_PREFAB_GO_NAME;
        // Parenting happens before ExResetLocal so that the reset is applied to local values under
        // this transform.
        mNestPrefabGO.transform.parent = transform;
        mNestPrefabGO.transform.ExResetLocal_();

        // Shifts the NGUI widget depths of the new instance by adjustDepth, so it can be layered
        // against its siblings.
        NGUITools.AdjustDepth(mNestPrefabGO, adjustDepth);



        if(moveComponents)
        {
            MoveComponents(gameObject,mNestPrefabGO);
        }
        
       
    }

    void MoveComponents(GameObject from, GameObject to)
    {
        Component[] components = from.GetComponents(typeof(Component));
        foreach (Component comp in components)
        {
            // Transform cannot be added or removed, and moving this NestPrefab would carry the
            // builder onto its own child.
            if (comp as Transform != null || comp as NestPrefab != null )
            {
                continue;
            }


            // Copy the source object's type and fields
            System.Type type = comp.GetType();
            // AddComponent fails for a type the target already has and disallows twice, for
            // example a second renderer.
            Component copy = to.AddComponent(type);
            FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            foreach (FieldInfo field in fields)
            {
                // This is a shallow copy: reference fields end up shared between the copy and the
                // source, and only fields declared on the concrete type are walked.
                field.SetValue(copy, field.GetValue(comp));
            }
           // In the editor the source is kept, so the component exists on both objects until play
           // mode removes the original.
           if(Application.isPlaying)
            {
                Destroy(comp);
            }
            
           
        }
    }


    void DestroyChildren()
    {
        if(Application.isPlaying)
        {
            gameObject.ExDestroyChildren_();
        }
        else
        {
            gameObject.ExDestroyChildrenImmediate_();
        }
        
        // Detaching is needed because Destroy is deferred to the end of the frame, and without it
        // the old children would still be under this transform during this frame.
        gameObject.ExDetachChildren_();
    
    }
}

public class NestPrefabConfig
{
    public static string NEST_PREFAB_GO_NAME = "NestPrefab";
}

//for shader efx effect ,NestPrefab.cs is design for the prefab that based on NGUI,this class is for other type of prefab
public class NestPrefabLite : MonoBehaviour
{

    public GameObject prefab;
    public bool moveComponents;
   
    private GameObject mNestPrefabGO;
   
    /// <summary>
    /// create nest prefab in advance,will facility the scene that with many of this kind of gameobject.
    /// </summary>
    /// <returns></returns>
    public GameObject CreateNestPrefabInAdvance()
    {
        if (prefab == null)
        {
            return null;
        }
        if (mNestPrefabGO == null )
        {
            InstantiatePrefab();
        }
        return mNestPrefabGO;
					   
    }

    public GameObject nestPrefabGO
    {
        get { return mNestPrefabGO; }
    }
										  
								
  

    void Awake()
    {
        CreateNestPrefabInAdvance();
      
    }

   
    void InstantiatePrefab()
    {
        DestroyChildren();
        mNestPrefabGO = Instantiate(prefab) as GameObject;
        mNestPrefabGO.name = NestPrefabConfig.NEST_PREFAB_GO_NAME;
        mNestPrefabGO.transform.parent = transform;
        mNestPrefabGO.transform.ExResetLocal_();

        
        if (moveComponents)
        {
            MoveComponents(gameObject, mNestPrefabGO);
        }


    }

    void MoveComponents(GameObject from, GameObject to)
    {
        Component[] components = from.GetComponents(typeof(Component));
        foreach (Component comp in components)
        {
            // Skips both builder types, so neither one is copied onto the nested instance.
            if (comp as Transform != null || comp as NestPrefab != null || comp as NestPrefabLite != null )
            {
                continue;
            }


            // Copy the source object's type and fields
            System.Type type = comp.GetType();
            Component copy = to.AddComponent(type);
            FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            foreach (FieldInfo field in fields)
            {
                field.SetValue(copy, field.GetValue(comp));
            }
           if(Application.isPlaying)
            {
                Destroy(comp);
            }
            
           
        }
    }


    void DestroyChildren()
    {
        if(Application.isPlaying)
        {
            gameObject.ExDestroyChildren_();
        }
        else
        {
            gameObject.ExDestroyChildrenImmediate_();
        }
        
        gameObject.ExDetachChildren_();
    
    }
}

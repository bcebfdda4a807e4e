/*
 * Adds a script named by CompName to its GameObject and fills that script's fields from
 * editor-saved lists, with one pair of parallel name and value lists per value type. Awake
 * deactivates the object and resolves the type through AssemblyManager, falling back to Unity's
 * name lookup. It then gets or adds the component, writes the lists into its fields by reflection
 * when AutoSetFieldValues is set, and reactivates the object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class BindingParamsEx : MonoBehaviour
{
    /// <summary>
    /// Matches public and non-public, instance and static fields, so private fields on the target
    /// script can be set too.
    /// </summary>
    public const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    [SerializeField]
    [HideInInspector]
    public UnityEngine.Object Script = null;

    [HideInInspector]
    [SerializeField]
    public string CompName;

    private object mComp;

    /// <summary>
    /// Each Names list pairs index by index with the Values list of the same type; entries beyond
    /// the shorter of the two are ignored.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    public List<string> BoolFieldNames = new List<string>();
    [SerializeField]
    [HideInInspector]
    public List<bool> BoolFieldValues = new List<bool>();

    [HideInInspector]
    [SerializeField]
    public List<string> IntFieldNames = new List<string>();
    [SerializeField]
    [HideInInspector]
    public List<int> IntFieldValues = new List<int>();

    [HideInInspector]
    [SerializeField]
    public List<string> FloatFieldNames = new List<string>();
    [HideInInspector]
    [SerializeField]
    public List<float> FloatFieldValues = new List<float>();

    [HideInInspector]
    [SerializeField]
    public List<string> StrFieldNames = new List<string>();
    [HideInInspector]
    [SerializeField]
    public List<string> StrFieldValues = new List<string>();

    [HideInInspector]
    [SerializeField]
    public List<string> ObjFieldNames = new List<string>();
    [SerializeField]
    [HideInInspector]
    public List<UnityEngine.Object> ObjFieldValues = new List<UnityEngine.Object>();

    [HideInInspector]
    [SerializeField]
    public bool AutoSetFieldValues = true;

    /// <summary>
    /// Writes the typed lists in a fixed order: bool, int, float, string, then object references.
    /// </summary>
    public void SetFieldValues(object mComp)
    {
        SetFieldValues<bool>(BoolFieldNames, BoolFieldValues);
        SetFieldValues<int>(IntFieldNames, IntFieldValues);
        SetFieldValues<float>(FloatFieldNames, FloatFieldValues);
        SetFieldValues<string>(StrFieldNames, StrFieldValues);
        SetFieldValues<UnityEngine.Object>(ObjFieldNames, ObjFieldValues);
    }

    void Awake()
    {
        if (string.IsNullOrEmpty(CompName))
            return;

        // The object is inactive while the component is added, so that component's Awake and
        // OnEnable wait until the object is reactivated at the end, after its fields hold the
        // saved values. The object always ends up active.
        gameObject.SetActive(false);

        Type mComponent = AssemblyManager.Instance.GetClassTypeByName(CompName);

        if (mComponent != null)
        {
            mComp = gameObject.GetComponent(mComponent);
            if (mComp == null)
            {
                mComp = gameObject.AddComponent(mComponent);
            }
        }
        else
        {
            mComp = gameObject.GetComponent(CompName);
            if (mComp == null)
            {
                mComp = gameObject.AddComponent(CompName);
            }
        }

        if (mComponent == null || mComp == null)
        {
            if (mComp == null)
            {
                mComp = gameObject.GetComponent(CompName);
            }
            if (mComp != null)
            {
                mComponent = mComp.GetType();
            }
        }
        if(AutoSetFieldValues)
        {
            SetFieldValues(mComp);
        }
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Walks only the first min(names, values) entries. Empty names are skipped, as are names with
    /// no matching field on the component's runtime type. An exception from one entry, such as a
    /// value of the wrong type for SetValue, is logged and the loop goes on. Example: 3 names with
    /// 2 values set at most two fields.
    /// </summary>
    void SetFieldValues<T>(List<string> fieldNames, List<T> fieldValues)
    {
        if (mComp == null)
            return;
        if (fieldNames == null || fieldValues == null)
            return;

        Type myType = mComp.GetType();

        int cnt = Math.Min(fieldNames.Count, fieldValues.Count);
        for (int i = 0; i < cnt; ++i)
        {
            try
            {
                string fieldName = fieldNames[i];
                if (string.IsNullOrEmpty(fieldName))
                    continue;

                FieldInfo mFieldInfo = myType.GetField(fieldName, ALL);
                if (mFieldInfo == null)
                    continue;

                T v = fieldValues[i];
                mFieldInfo.SetValue(mComp, v);
            }
            catch (Exception ex)
            {
                GameUtil.Log(ex + ", " + ex.StackTrace);
            }
        }
    }
}

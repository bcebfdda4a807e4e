/*
 * Base for scripts that take field values from a BindingParams on the same GameObject. Init runs
 * once from Awake and lists this type's non-public fields. For each field whose name contains
 * "dynamic", it copies in the value of the BindingParams field named by the text after the first
 * underscore.
 */
using System;
using UnityEngine;
using System.Reflection;


public class DynamicComponent : MonoBehaviour
{
    /// <summary>
    /// dynamic mark字段列表
    /// </summary>
    [HideInInspector]
    public FieldInfo[] mFiledList;

    /// <summary>
    /// BindingParams中包含的内容
    /// </summary>
    [HideInInspector]
    public BindingParams mParams;
	
	protected bool bInit = false;
	
    protected void Awake()
    {
		// bInit keeps Init from running a second time if it has already been called.
		if(!bInit)
			Init();
    }
    protected virtual void Init()
    {
		bInit = true;
        mParams = this.GetComponent<BindingParams>();
        onGetInstanceFiled();
        onUpdateInstanceFiled();
    }

    private void onGetInstanceFiled()
    {
        Type type = this.GetType();
        mFiledList = type.GetFields(BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
    }
    private void onUpdateInstanceFiled()
    {
        if (this.mFiledList != null && mParams != null)
        {
            string fieldName = string.Empty;
            int index = 0;
            foreach (var item in this.mFiledList)
            {
                fieldName = item.Name;
                if (fieldName.IndexOf("dynamic") == -1)
                    continue;

                index = fieldName.IndexOf("_");
                // Example: a field named dynamic_target reads the BindingParams field target. With
                // no underscore, IndexOf gives -1 and the whole name is used.
                fieldName = item.Name.Substring(index + 1);
                object value = mParams.GetFieldByName(fieldName);
                item.SetValue(this, value);
            }
        }
    }
}

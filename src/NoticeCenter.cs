/*
 * Maps notice channel objects to the names of the public fields that hold them, so a channel can
 * be logged by name, and filters out names that should not be shown. The map is created lazily on
 * first use by either registration or lookup. NoticeLogData packages a name with up to five
 * arguments for such logging.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf.Net;


public static class NoticeCenter
{
    private static Dictionary<Object, string> sNotice2Name;

    public static void RegisterNotice(Type type)
    {
        InitNoticeToNameMapIfNeed();

        // GetFields with no flags returns public fields only; each value is read with a null
        // target, as for static fields.
        FieldInfo[] fieldInfos = type.GetFields();
        foreach (var info in fieldInfos)
        {
            Object field = info.GetValue(null);
            string name = info.Name;
            // The first name registered for a value wins; a later field holding the same object
            // keeps the earlier name.
            if (!sNotice2Name.ContainsKey(field))
                sNotice2Name.Add(field, name);
           
        }
       
    }


    public static string GetNoticeName(Object field)
    {
        InitNoticeToNameMapIfNeed();

        if(sNotice2Name.ContainsKey(field))
        {
            return sNotice2Name[field];
        }

        return "UnknowNotice";
    }

    public static bool ShouldShowNotice(string name)
    {
        if(name == null)
        {
            return false;
        }

        // These three names return false; any other non-null name returns true.
        if(name == "OnSpringInTaskPanel")
        {
            return false;
        }
        else if (name == "OnTrigleTankSpin")
        {
            return false;
        }
        else if (name == "OnUpdate")
        {
            return false;
        }

        return true;
    }

    private static void InitNoticeToNameMapIfNeed()
    {
        if(sNotice2Name != null)
        {
            return;
        }

        sNotice2Name = new Dictionary<object, string>();
    }
}

public class NoticeLogData
{
    public string name;
    public object arg0;
    public object arg1;
    public object arg2;
    public object arg3;
    public object arg4;

    public NoticeLogData(string name, object arg0 = null, object arg1 = null, object arg2 = null,
        object arg3 = null, object arg4 = null)
    {
        this.name = name;
        this.arg0 = arg0;
        this.arg1 = arg1;
        this.arg2 = arg2;
        this.arg3 = arg3;
        this.arg4 = arg4;
    }

    public override string ToString()
    {
        return name;
    }
}

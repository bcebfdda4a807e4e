/*
 * Joins the target and method of each entry in a multicast delegate's invocation list, with no
 * separator between entries; a null delegate gives an empty string.
 */
using UnityEngine;

public static class DelegateUtil {
    public static string getDelegateInfo(System.MulticastDelegate val) {
        string ret = string.Empty;
        if (val != null) {
            System.Delegate[] delegateList = val.GetInvocationList();
            for (int i = 0, imax = delegateList.Length; i < imax; i++) {
                ret += delegateList[i].Target + "." + delegateList[i].Method;
            }
        }
        return ret;
    }
}

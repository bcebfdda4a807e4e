/*
 * Invokes a named method on a target object by reflection, choosing the overload from the runtime
 * types of the arguments. GetAllType turns the arguments into a type array, skipping null entries.
 * It returns null when args is null or holds a single null entry, and the method is then looked up
 * by name alone.
 */
using System;
using System.Reflection;

public class ReflectionUtil
{
    private static BindingFlags sAll = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod;

    public static void InvokeMember(Type typeLogic, string member, object target, params object[] args)
    {
        if (typeLogic != null && target != null)
        {
            Type[] allTypes = GetAllType(args);
            System.Reflection.MethodInfo methodInfo = null;
            if (allTypes == null)
            {
                methodInfo = typeLogic.GetMethod(member, sAll);
            }
            else
            {
                methodInfo = typeLogic.GetMethod(member, sAll, null, allTypes, null);
            }
            if (methodInfo != null)
            {
                // The lookup only decides whether to call. Type.InvokeMember then binds by name
                // and args on its own, and nothing is invoked when no method matched.
                typeLogic.InvokeMember(member, sAll, null, target, args);
            }
        }
    }

    public static object InvokeValueMember(Type typeLogic, string member, object target, params object[] args)
    {
        object result = null;
        if (typeLogic != null && target != null)
        {
            Type[] allTypes = GetAllType(args);
            System.Reflection.MethodInfo methodInfo = null;
            if (allTypes == null)
            {
                // This name-only lookup uses GetMethod's defaults, which find public methods only,
                // while the typed lookup below also finds non-public ones.
                methodInfo = typeLogic.GetMethod(member);
            }
            else
            {
                methodInfo = typeLogic.GetMethod(member, sAll, null, allTypes, null);
            }
            if (methodInfo != null)
            {
                result = typeLogic.InvokeMember(member, sAll, null, target, args);
            }
        }
        return result;
    }

    public static Type[] GetAllType(object[] args)
    {
        // An empty args array gives an empty type array, which selects a parameterless overload.
        if (args == null || (args.Length == 1 && args[0] == null))
        {
            return null;
        }
        BetterList<System.Type> allTypes = new BetterList<Type>();
        foreach (object item in args)
        {
            if (item == null)
                continue;
            allTypes.Add(item.GetType());
        }
        return allTypes.ToArray();
    }
}

/*
 * Two interfaces: one receives binding parameters, the other runs an action on a GameObject.
 */
using UnityEngine;

public interface IBindingComponent
{
    void SetBindingParams(BindingParams par);
}

public interface IUIEventAction
{
    void Excute(GameObject go);
}

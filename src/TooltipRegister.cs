/*
 * A singleton that attaches tooltips to UI objects. instance adds the "TooltipRegisterImpl"
 * component through AssemblyManager. The base register, unregister, clear and close methods are
 * empty, so that component does the work.
 */
using UnityEngine;
using Tooltip = TooltipRegister.TooltipType;

public class TooltipRegister : MonoBehaviour
{
    public enum TooltipType
    {
        PRESS = 0,
        CLICK = 1,
    }

    private static TooltipRegister _instance;

    public static TooltipRegister instance
    {
        get 
        {
            if (_instance == null)
            {
                _instance = AssemblyManager.AddDynamicComponent(OzSingleton.SingletonGameObject, 
                    "TooltipRegisterImpl") as TooltipRegister;
            }
            return _instance;
        }
    }

    /// <summary>
    /// Defaults are a click trigger, auto off and a prefab named "ToolTip"; data is passed through
    /// untyped.
    /// </summary>
    public virtual void RegistObject(GameObject obj, object data, 
        bool auto = false, Tooltip type = Tooltip.CLICK, string prefab = "ToolTip") {}

    public virtual void UnRegistObject(GameObject obj) {}

    public virtual void ClearRegistObjects() {}

	public virtual void CloseTooltip() {}
}

/*
 * Keeps a static registry, shared program-wide, that maps names to tank GameObjects;
 * initTankGameObject adds or replaces entries and GetTankByName reads them.
 */
using System.Collections.Generic;
using UnityEngine;

public class TankFactory
{
    static Dictionary<string, GameObject> mapTank = new Dictionary<string, GameObject>();

    public static bool hasTankGameObject(string strName)
    {
        return true;
     
    }

    public static void initTankGameObject(string strName, GameObject tank)
    {
        // Null tanks are ignored, so a registered name never maps to null, and registering a name
        // again replaces the old object.
        if (tank == null)
            return;
        mapTank[strName] = tank;
       
    }

    public static GameObject GetTankByName(string strName)
    {
        // An unknown name returns null instead of throwing.
        if (mapTank.ContainsKey(strName))
            return mapTank[strName];
        return null;

    }
}

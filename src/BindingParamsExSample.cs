/*
 * Test component whose public fields of each kind can be filled by BindingParamsEx. On about one
 * frame in ten it logs the third int, float, string and object values plus the UI references, both
 * to the in-game log and to GameUtil.Log, so the filled values can be checked while the game runs.
 */
using System;
using UnityEngine;



public class BindingParamsExSample : MonoBehaviour
{
    public bool boolVal0;
    public bool boolVal1;
    public bool boolVal2;

    public int intVal0;
    public int intVal1;
    public int intVal2;

    public float floatVal0;
    public float floatVal1;
    public float floatVal2;

    public string strVal0;
    public string strVal1;
    public string strVal2;

    public UnityEngine.Object objVal0;
    public UnityEngine.Object objVal1;
    public UnityEngine.Object objVal2;

    public UIWidget uiwidget;
    public UIPanel uipanel;
    public Transform transform0;



	
	// Update is called once per frame
	void Update () {
        // Random.Range with float bounds returns a value from 0 to 1, so roughly 10% of frames
        // pass the 0.9 test.
        if (UnityEngine.Random.Range(0, 1.0f) > 0.9)
        {
            InGameLogProxy.StaticLog("int val 2: ", intVal2);
            InGameLogProxy.StaticLog("float val 2: ", floatVal2);
            InGameLogProxy.StaticLog("str val 2: ", strVal2==null?"null":strVal2);
            InGameLogProxy.StaticLog("obj val 2: ", objVal2 == null ? "null" : objVal2.ToString());
            InGameLogProxy.StaticLog("uiwidget: ", uiwidget == null ? "null" : uiwidget.ToString());
            InGameLogProxy.StaticLog("uipanel: ", uipanel == null ? "null" : uipanel.ToString());

            GameUtil.Log("int val 2: " + intVal2);
            GameUtil.Log("float val 2: " + floatVal2);
            GameUtil.Log("str val 2: " + (strVal2 == null ? "null" : strVal2));
            GameUtil.Log("obj val 2: " + (objVal2 == null ? "null" : objVal2.ToString()));
            GameUtil.Log("uiwidget: " + (uiwidget == null ? "null" : uiwidget.ToString()));
            GameUtil.Log("uipanel: " + (uipanel == null ? "null" : uipanel.ToString()));
        }
    }
}

/*
 * Holds inspector-assigned arrays of function buttons and main-screen tip objects.
 */
using UnityEngine;

public class MainBindingParams : BindingParams
{
	[SerializeField] UIButton[] ButtonFunc;

	[SerializeField] GameObject[] MainTips;
}

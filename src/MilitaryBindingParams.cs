/*
 * Holds an inspector-assigned array of property GameObjects for this view.
 */
using UnityEngine;

public class MilitaryBindingParams : BindingParams {

	[SerializeField] GameObject[] Propertys;
}

/*
 * Holds an inspector-assigned level label and border sprite for a main property.
 */
using UnityEngine;


public class MilitaryMainPropertyBinding : MonoBehaviour {
	
	[SerializeField] UILabel PropertyLevel;
	[SerializeField] UISprite PropertyBorder;
}

/*
 * Holds inspector-assigned name label, value label and border sprite for one sub-property.
 */
using UnityEngine;

public class MilitarySubPropertyBinding : BindingParams {

	[SerializeField] UILabel PropertyName;

	[SerializeField] UILabel ProperrtValue;

	[SerializeField] UISprite PropertyBorder;

	public void Set()
	{
	}
}

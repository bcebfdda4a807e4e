/*
 * Holds inspector-assigned references to one main-property object and several sub-property
 * objects.
 */
using UnityEngine;

public class MilitaryItemBinding : BindingParams {

	[SerializeField] GameObject MainProperty;

	[SerializeField] GameObject[] SubProperty;
}

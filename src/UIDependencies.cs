/*
 * A ScriptableObject holding a map from string keys to lists of strings.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDependencies : ScriptableObject 
{
	[SerializeField] public Dictionary<string, List<string>> mDependencies;
}

/*
 * Declares an empty MonoBehaviour that adds no behaviour or state of its own.
 */
using UnityEngine;

public class BaseEventControl : MonoBehaviour {
}

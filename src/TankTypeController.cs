/*
 * Stores a public integer type on the object; it has no behaviour.
 */
using UnityEngine;

public class TankTypeController : MonoBehaviour {
  public int type;
}

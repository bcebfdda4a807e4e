/*
 * Holds one public onClick delegate that other components subscribe to and invoke.
 */
using UnityEngine;

public class UIEventHandler : MonoBehaviour
{
    public EventTrigerHander onClick;

}

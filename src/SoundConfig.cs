/*
 * Holds an array of audio clips assigned in the Unity inspector.
 */
using UnityEngine;

public class SoundConfig : MonoBehaviour {
    public AudioClip[] audioList;
}

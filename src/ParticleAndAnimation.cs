/*
 * Starts every particle system and legacy Animation on this object and its children, including
 * inactive ones, either looping or playing once. Start uses the play-once mode, and either mode
 * can be run from the Inspector context menu.
 */
using UnityEngine;

public class ParticleAndAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    PlayOnce();
	}
	
	[ContextMenu("Play Loop")]
	public void PlayLoop () {

        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem particle in particles)
        {
            particle.loop = true;
            particle.Play();
        }

        Animation[] animations = GetComponentsInChildren<Animation>(true);

        foreach (Animation ani in animations)
        {
            ani.wrapMode = WrapMode.Loop;
            ani.Play();
        }
	}

    [ContextMenu("Play Once")]
    public void PlayOnce()
    {

        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem particle in particles)
        {
            particle.loop = false;
            particle.Play();
        }

        Animation[] animations = GetComponentsInChildren<Animation>(true);

        foreach (Animation ani in animations)
        {
            // WrapMode.Once makes each clip stop at its end instead of repeating as it does in
            // PlayLoop.
            ani.wrapMode = WrapMode.Once;
            ani.Play();
        }
    }
}

using UnityEngine;

/// <summary>
/// Plain object, not a component; a MonoBehaviour must run Update as a coroutine to drive it.
/// </summary>
public class FPSCounter
{
    public float current;
    public float updateInterval = 0.5F;

    private float accum = 0; // FPS accumulated over the interval
    /// <summary>
    /// Starts at 1 for the first interval and 0 after each reset, so the first reading's divisor is
    /// one frame high.
    /// </summary>
    private int frames = 1; // Frames drawn over the interval
    private float timeleft; // Left time for current interval
    private float delta = 0;

    public FPSCounter()
    {
        timeleft = updateInterval;
    }

    /// <summary>
    /// Coroutine that never ends; stopping the owner's coroutine is the only way to stop counting.
    /// </summary>
    public System.Collections.IEnumerator Update()
    {
        yield return null;

        while (true)
        {
            delta = Time.deltaTime;
            timeleft -= (delta);
            // Sums per-frame rates scaled by timeScale, so with timeScale 0 the reading is 0; a
            // zero deltaTime gives infinity.
            accum += (Time.timeScale) / (delta);
            ++frames;

            // Interval ended - start new interval
            if (timeleft <= 0.0)
            {
                // Mean of per-frame rates, e.g. 30 frames summing to 1800 gives 60.
                current = (accum / frames);
                timeleft = updateInterval;
                accum = 0f;
                frames = 0;
            }

            yield return null;
        }
    }
}

/*
 * Runs a timed cut-in over all child ContentMoveAnimControllers. Play shows each of them and,
 * after ShowTime, Hide starts their animated exits. Finish waits for the slowest exit, runs the
 * optional callback once and destroys the object at once.
 */
using UnityEngine;

public class GameCutInEffectController : MonoBehaviour {
    System.Action finishCallback;

    [SerializeField]
    float ShowTime = 2.0f;
    ContentMoveAnimController[] anims;

    void Awake()
    {
        anims = gameObject.GetComponentsInChildren<ContentMoveAnimController>();
    }

    public void Play(System.Action onFinish = null)
    {
        finishCallback = onFinish;
        int length = anims.Length;

        for (int i = 0; i < length; i++)
        {
            ContentMoveAnimController obj = anims[i];
            obj.Show(true);
        }

        // Invoke calls Hide and Finish by name, so those method names must not change.
        Invoke("Hide", ShowTime);
    }

    void Hide()
    {
        float maxHideTime = 0;
        int length = anims.Length;
        for (int i = 0; i < length; i++)
        {
            ContentMoveAnimController obj = anims[i];
            obj.Hide(true);
            // The slowest child sets the wait; for children needing 0.7 s and 0.4 s, Finish comes
            // after 0.7 s.
            if (obj.HideTotalTime > maxHideTime)
            {
                maxHideTime = obj.HideTotalTime;
            }
        }

        Invoke("Finish", maxHideTime);
    }

    void Finish()
    {
        if(finishCallback != null)
        {
            finishCallback();
            finishCallback = null;
        }

        DestroyImmediate(gameObject);
    }
}

// Stand-in of the iTween tweening script, written from the game's callers: ButtonClickFlare and ShowedDialog run value tweens (ValueTo with Hash) and stop them (Stop).
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A value tween is a component on the object it was started on. Each frame it moves from "from"
/// towards "to" over "time" seconds along "easetype" and sends the value to "onupdate" on that
/// object; at the end it sends "oncomplete" to "oncompletetarget" (or that object) and removes
/// itself. Values are Vector3s or numbers (sent as float).
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInOutQuad
    }

    /// <summary>
    /// A Hashtable of alternating keys and values.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        if (args.Length % 2 != 0)
        {
            Debug.LogError("iTween.Hash: needs key and value pairs, got " + args.Length + " items");
            return null;
        }

        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    /// <summary>
    /// Starts a value tween on target with the keys from, to, time (seconds, default 1), easetype
    /// (default linear), onupdate, oncomplete and oncompletetarget.
    /// </summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        if (target == null || args == null)
        {
            Debug.LogError("iTween.ValueTo: needs a target and its arguments");
            return;
        }

        object from = args["from"];
        object to = args["to"];
        bool vectors = from is Vector3 && to is Vector3;
        if (!vectors && !(IsNumber(from) && IsNumber(to)))
        {
            Debug.LogError("iTween.ValueTo: \"from\" and \"to\" must both be Vector3 or both numbers");
            return;
        }

        iTween tween = target.AddComponent<iTween>();
        tween.mVector = vectors;
        if (vectors)
        {
            tween.mFrom = (Vector3)from;
            tween.mTo = (Vector3)to;
        }
        else
        {
            tween.mFrom = new Vector3(Convert.ToSingle(from), 0f, 0f);
            tween.mTo = new Vector3(Convert.ToSingle(to), 0f, 0f);
        }

        tween.mTime = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        object ease = args["easetype"];
        if (ease is EaseType)
        {
            tween.mEase = (EaseType)ease;
        }
        else if (ease is string)
        {
            tween.mEase = (EaseType)Enum.Parse(typeof(EaseType), (string)ease, true);
        }
        tween.mOnUpdate = args["onupdate"] as string;
        tween.mOnComplete = args["oncomplete"] as string;
        tween.mHasCompleteTarget = args.ContainsKey("oncompletetarget");
        tween.mOnCompleteTarget = args["oncompletetarget"] as GameObject;
    }

    /// <summary>
    /// Stops and removes every tween on target; none of them sends anything more.
    /// </summary>
    public static void Stop(GameObject target)
    {
        if (target == null)
        {
            return;
        }

        iTween[] tweens = target.GetComponents<iTween>();
        for (int i = 0; i < tweens.Length; i++)
        {
            tweens[i].mStopped = true;
            Destroy(tweens[i]);
        }
    }

    bool mVector;
    Vector3 mFrom;
    Vector3 mTo;
    float mTime;
    EaseType mEase = EaseType.linear;
    string mOnUpdate;
    string mOnComplete;
    bool mHasCompleteTarget;
    GameObject mOnCompleteTarget;

    float mElapsed;
    bool mStopped;

    void Update()
    {
        if (mStopped)
        {
            return;
        }

        mElapsed += Time.deltaTime;
        float percent = mTime > 0f ? Mathf.Clamp01(mElapsed / mTime) : 1f;
        float eased = Ease(mEase, percent);

        if (!string.IsNullOrEmpty(mOnUpdate))
        {
            Vector3 value = new Vector3(
                mFrom.x + (mTo.x - mFrom.x) * eased,
                mFrom.y + (mTo.y - mFrom.y) * eased,
                mFrom.z + (mTo.z - mFrom.z) * eased);
            if (mVector)
            {
                gameObject.SendMessage(mOnUpdate, value, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                gameObject.SendMessage(mOnUpdate, value.x, SendMessageOptions.DontRequireReceiver);
            }
        }

        // The update above may have stopped this tween.
        if (percent < 1f || mStopped)
        {
            return;
        }

        mStopped = true;
        Destroy(this);
        if (!string.IsNullOrEmpty(mOnComplete))
        {
            // A named target that is gone by now gets nothing.
            GameObject completeTarget = mHasCompleteTarget ? mOnCompleteTarget : gameObject;
            if (completeTarget != null)
            {
                completeTarget.SendMessage(mOnComplete, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    // The eased fraction of the way from start to end for a fraction t of the time.
    static float Ease(EaseType ease, float t)
    {
        switch (ease)
        {
            case EaseType.easeInOutQuad:
                if (t < 0.5f)
                {
                    return 2f * t * t;
                }
                return 1f - 2f * (1f - t) * (1f - t);
            default:
                return t;
        }
    }

    static bool IsNumber(object value)
    {
        return value is float || value is double || value is int || value is long
            || value is short || value is byte || value is decimal;
    }
}

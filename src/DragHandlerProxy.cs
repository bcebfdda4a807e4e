/*
 * Relays NGUI-style click, press, drag and tooltip events to public delegate fields, which stay
 * null until another script assigns them. A press starts a timer that Update advances. Drag deltas
 * are forwarded only after the timer passes the threshold, and each forwarded drag restarts it.
 */
using UnityEngine;

public class DragHandlerProxy : MonoBehaviour
{
    //冲刺毫秒
    const float COMFIRM_TIME = 0.001f;

    public delegate void OnDragHandler(Vector2 delta);
    public OnDragHandler OnDragHandlerCallback;

    public delegate void OnTooltipHandler(bool show);
    public OnTooltipHandler OnTooltipHandlerCallback;

    public delegate void OnClickHandler();
    public OnClickHandler OnClickHandlerCallback;

    private bool bPressed              = false;
    private float timestamp        = 0f;

    void Update()
    {
        // Adding stops once the threshold is reached, and OnDrag resets the timer so this block
        // runs again.
        if (bPressed && timestamp < COMFIRM_TIME)
        {
            timestamp += Time.deltaTime;
            ComfirmPress();
        }
    }

    /// <summary>
    /// 是否确认为按下
    /// </summary>
    void ComfirmPress()
    {
        if (timestamp >= COMFIRM_TIME)
        {
        }
    }

    //功能操作
    void OnClick()
    {
        if (OnClickHandlerCallback != null)
        {
            OnClickHandlerCallback();
        }
    }

    void OnPress(bool isPressed)
    {
        if (isPressed && !bPressed)
        {
            bPressed        = isPressed;
            timestamp   = 0f;
            
        }
        if (!isPressed && bPressed)
        {
            bPressed    = isPressed;

            if (timestamp >= COMFIRM_TIME)
            {
                return;
            }
        }
    }

    //区域拖动
    void OnDrag(Vector2 delta)
    {
        if (bPressed &&
            timestamp >= COMFIRM_TIME)
        {
            // After the reset, further drags are dropped until the next Update adds a frame time.
            // Update runs once per frame, so at most one delta is forwarded per frame.
            timestamp = 0f;

            if (OnDragHandlerCallback != null)
            {
                OnDragHandlerCallback(delta);
            }   
        }
    }

    //区域浮动
    void OnTooltip(bool show)
    {
        if (OnTooltipHandlerCallback != null)
        {
            OnTooltipHandlerCallback(show);
        }
    }
}

/*
 * Represents one draggable control in the battle UI layout editor. It dims itself to half alpha
 * when unselected, clamps drag positions to its configured ScreenArea and clamps pinch scaling
 * between minScale and maxScale. It saves its position and x scale to PlayerPrefs through
 * BattleUIOption, under its GameObject name.
 */
using UnityEngine;

public class BattleUISetupItem : MonoBehaviour
{
    [SerializeField]
    private ScreenArea area;

    private UIWidget[] sprites;

    [SerializeField]
    private Vector3 maxScale = Vector3.one * 1.5f;

    [SerializeField]
    private Vector3 minScale = Vector3.one * 0.5f;

    private void Awake()
    {
        // Collected in Awake, so the widgets exist before Start dims them.
        this.sprites = base.GetComponentsInChildren<UIWidget>();
    }

    private void Start()
    {
        this.UnSelected();
    }

    public void SaveSetup()
    {
        Vector3 localPosition = base.transform.localPosition;
        Vector3 localScale = base.transform.localScale;
        string name = base.gameObject.name;
        BattleUIOption.SetPosX(name, localPosition.x);
        BattleUIOption.SetPosY(name, localPosition.y);
        // Only the x scale is saved, because BattleUIOption applies one value to all axes.
        BattleUIOption.SetScale(name, localScale.x);
    }

    public void Selected()
    {
        this.SetAlpha(1f);
    }

    public void UnSelected()
    {
        this.SetAlpha(0.5f);
    }

    public Vector3 RestrictPos(Vector2 pos)
    {
        // The point is first clamped to the screen: x -15 becomes 0, and x 1400 on a 1280-wide
        // screen becomes 1280.
        pos.x = ((pos.x >= 0f) ? ((pos.x <= Screen.width) ? pos.x : (Screen.width)) : 0f);
        pos.y = ((pos.y >= 0f) ? ((pos.y <= Screen.height) ? pos.y : (Screen.height)) : 0f);
        Vector3 restricted = Vector3.zero;
        // Each area then keeps the point in its half of the screen. Unity screen y grows upward,
        // so Top means y is at least half the height. On a 1280 by 720 screen, TopLeft turns (900,
        // 200) into (640, 360).
        switch (this.area)
        {
            case ScreenArea.FullScreen:
                restricted.x = pos.x;
                restricted.y = pos.y;
                break;
            case ScreenArea.Left:
                restricted.x = ((pos.x <= Screen.width * 0.5f) ? pos.x : (Screen.width * 0.5f));
                restricted.y = pos.y;
                break;
            case ScreenArea.Right:
                restricted.x = ((pos.x >= Screen.width * 0.5f) ? pos.x : (Screen.width * 0.5f));
                restricted.y = pos.y;
                break;
            case ScreenArea.Top:
                restricted.x = pos.x;
                restricted.y = ((pos.y >= Screen.height * 0.5f) ? pos.y : (Screen.height * 0.5f));
                break;
            case ScreenArea.Bottom:
                restricted.x = pos.x;
                restricted.y = ((pos.y <= Screen.height * 0.5f) ? pos.y : (Screen.height * 0.5f));
                break;
            case ScreenArea.TopLeft:
                restricted.x = ((pos.x <= Screen.width * 0.5f) ? pos.x : (Screen.width * 0.5f));
                restricted.y = ((pos.y >= Screen.height * 0.5f) ? pos.y : (Screen.height * 0.5f));
                break;
            case ScreenArea.TopRight:
                restricted.x = ((pos.x >= Screen.width * 0.5f) ? pos.x : (Screen.width * 0.5f));
                restricted.y = ((pos.y >= Screen.height * 0.5f) ? pos.y : (Screen.height * 0.5f));
                break;
            case ScreenArea.BottomLeft:
                restricted.x = ((pos.x <= Screen.width * 0.5f) ? pos.x : (Screen.width * 0.5f));
                restricted.y = ((pos.y <= Screen.height * 0.5f) ? pos.y : (Screen.height * 0.5f));
                break;
            case ScreenArea.BottomRight:
                restricted.x = ((pos.x >= Screen.width * 0.5f) ? pos.x : (Screen.width * 0.5f));
                restricted.y = ((pos.y <= Screen.height * 0.5f) ? pos.y : (Screen.height * 0.5f));
                break;
        }
        return restricted;
    }

    public void ScaleByPinch(float d)
    {
        // Each axis is clamped separately: 1.4 plus a 0.2 pinch gives 1.6, which is cut to the
        // default maximum of 1.5.
        Vector3 scale = base.transform.localScale + new Vector3(d, d, d);
        scale = Vector3.Min(scale, this.maxScale);
        scale = Vector3.Max(this.minScale, scale);
        base.transform.localScale = scale;
    }

    private void SetAlpha(float a)
    {
        for (int i = 0; i < this.sprites.Length; i++)
        {
            UIWidget widget = this.sprites[i];
            // Inactive widgets are skipped, and the colour is reset to white with the given alpha,
            // dropping any tint.
            if (widget.gameObject.activeSelf)
            {
                widget.color = new Color(1f, 1f, 1f, a);
            }
        }
    }
}

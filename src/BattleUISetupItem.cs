using UnityEngine;

/// <summary>
/// One draggable, scalable button in the layout editor, confined to a screen area.
/// </summary>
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
        // The first step clamps to the screen, 0..width and 0..height.
        pos.x = ((pos.x >= 0f) ? ((pos.x <= (float)Screen.width) ? pos.x : ((float)Screen.width)) : 0f);
        pos.y = ((pos.y >= 0f) ? ((pos.y <= (float)Screen.height) ? pos.y : ((float)Screen.height)) : 0f);
        Vector3 zero = Vector3.zero;
        switch (this.area)
        {
            case ScreenArea.FullScreen:
                zero.x = pos.x;
                zero.y = pos.y;
                break;
            case ScreenArea.Left:
                // Half-screen areas then clamp to the middle line; with width 1280, Left caps x at
                // 640.
                zero.x = ((pos.x <= (float)Screen.width * 0.5f) ? pos.x : ((float)Screen.width * 0.5f));
                zero.y = pos.y;
                break;
            case ScreenArea.Right:
                zero.x = ((pos.x >= (float)Screen.width * 0.5f) ? pos.x : ((float)Screen.width * 0.5f));
                zero.y = pos.y;
                break;
            case ScreenArea.Top:
                zero.x = pos.x;
                zero.y = ((pos.y >= (float)Screen.height * 0.5f) ? pos.y : ((float)Screen.height * 0.5f));
                break;
            case ScreenArea.Bottom:
                zero.x = pos.x;
                zero.y = ((pos.y <= (float)Screen.height * 0.5f) ? pos.y : ((float)Screen.height * 0.5f));
                break;
            case ScreenArea.TopLeft:
                zero.x = ((pos.x <= (float)Screen.width * 0.5f) ? pos.x : ((float)Screen.width * 0.5f));
                zero.y = ((pos.y >= (float)Screen.height * 0.5f) ? pos.y : ((float)Screen.height * 0.5f));
                break;
            case ScreenArea.TopRight:
                zero.x = ((pos.x >= (float)Screen.width * 0.5f) ? pos.x : ((float)Screen.width * 0.5f));
                zero.y = ((pos.y >= (float)Screen.height * 0.5f) ? pos.y : ((float)Screen.height * 0.5f));
                break;
            case ScreenArea.BottomLeft:
                zero.x = ((pos.x <= (float)Screen.width * 0.5f) ? pos.x : ((float)Screen.width * 0.5f));
                zero.y = ((pos.y <= (float)Screen.height * 0.5f) ? pos.y : ((float)Screen.height * 0.5f));
                break;
            case ScreenArea.BottomRight:
                zero.x = ((pos.x >= (float)Screen.width * 0.5f) ? pos.x : ((float)Screen.width * 0.5f));
                zero.y = ((pos.y <= (float)Screen.height * 0.5f) ? pos.y : ((float)Screen.height * 0.5f));
                break;
        }
        // Any unlisted area value returns (0,0,0).
        return zero;
    }

    public void ScaleByPinch(float d)
    {
        // The same delta goes on every axis, then each axis is clamped separately to [minScale,
        // maxScale], 0.5 to 1.5 by default.
        Vector3 vector = base.transform.localScale + new Vector3(d, d, d);
        vector = Vector3.Min(vector, this.maxScale);
        vector = Vector3.Max(this.minScale, vector);
        base.transform.localScale = vector;
    }

    private void SetAlpha(float a)
    {
        for (int i = 0; i < this.sprites.Length; i++)
        {
            UIWidget uIWidget = this.sprites[i];
            // Inactive widgets keep their colour, and the tint is reset to white.
            if (uIWidget.gameObject.activeSelf)
            {
                uIWidget.color = new Color(1f, 1f, 1f, a);
            }
        }
    }
}

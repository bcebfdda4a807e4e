/*
 * Keeps a sprite placed to the left of a label's printed text. After each enable and each text
 * change, a coroutine waits one physics step, measures the text and moves the sprite. When the
 * label or sprite is not assigned, the first one found among the children is used. Disabling stops
 * pending coroutines.
 */
using UnityEngine;
using System.Collections;

public class UILableSprite : MonoBehaviour {

    [SerializeField]
    private UILabel Label;

    [SerializeField]
    private UISprite AttachdSprite;

    void OnDisable()
    {
        StopAllCoroutines();
    }

    void OnEnable()
    {
        StartCoroutine(OnLabelUpdate());
    }

    UILabel textLable
    {
        get
        {
            if (Label == null)
                Label = this.GetComponentInChildren<UILabel>();
            return Label;
        }
    }

    UISprite attachSprite
    {
        get
        {
            if (AttachdSprite == null)
                AttachdSprite = this.GetComponentInChildren<UISprite>();

            return AttachdSprite;
        }
    }

    public string text
    {
        get
        {
            return textLable.text;
        }
        set
        {
            // Only a changed text starts a remeasure. The active check is needed because
            // StartCoroutine fails on an inactive object, and OnEnable covers that case later.
            if (string.Compare(textLable.text, value) != 0)
            {
                textLable.text = value;

                if (NGUITools.GetActive(gameObject))
                {
                    StartCoroutine(OnLabelUpdate());
                }
            }
        }
    }

    public Color textColor
    {
        get
        {
            return textLable.color;
        }
        set
        {
            textLable.color = value;
        }
    }

    IEnumerator OnLabelUpdate()
    {
        yield return new WaitForFixedUpdate();

        // Loads the label's font settings into NGUIText, so the next call measures with them.
        textLable.UpdateNGUIText();

        var size = NGUIText.CalculatePrintedSize(textLable.text);
        
        var position = attachSprite.cachedTransform.localPosition;

        // For example, a label at x 100, text 40 wide and a sprite 20 wide give 100 − 40 − 10 − 2
        // = 48. The sprite's right edge is then at 58, two units short of 60.
        position.x = textLable.cachedTransform.localPosition.x - size.x - attachSprite.width * 0.5f - 2;

        attachSprite.cachedTransform.localPosition = position;
    }
}

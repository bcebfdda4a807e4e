/*
 * An inline text editor. The button toggles between display and edit modes: entering edit copies
 * the label text into the input, and leaving edit submits. Every input change is filtered through
 * NameSelector and cut to MaxSize characters. Submitting passes the input value to
 * onSubmitCallback, if one is set.
 */
using UnityEngine;

public class UICommonEditor : MonoBehaviour {
    [SerializeField]
    private UIToggle ToggleEditor;

    [SerializeField]
    private UIInput ContentInput;

    [SerializeField]
    private UILabel ContentLabel;

    [SerializeField]
    private UIButton ButtonEditor;

    public ContentEditorCallback onSubmitCallback;

    private int iMaxSize = 8;
    public int MaxSize
    {
        set
        {
            iMaxSize = value;
        }
    }

    private bool bEditable = true;
    public bool Editable
    {
        set
        {
            bEditable = value;
        }
    }

    void Start()
    {
        EventDelegate.Add(ButtonEditor.onClick, OnClickEditor);
        EventDelegate.Add(ContentInput.onSubmit, OnSubmit);
        EventDelegate.Add(ContentInput.onChange, OnContentChange);
    }

    /// <summary>
    /// When Editable is false, clicking does nothing.
    /// </summary>
    void OnClickEditor()
    {
        if (bEditable)
        {
            ToggleEditor.value = !ToggleEditor.value;

            if (ToggleEditor.value)
            {
                // An empty label leaves the input with whatever it already holds.
                if (!string.IsNullOrEmpty(ContentLabel.text))
                {
                    ContentInput.value = ContentLabel.text;
                }
            }
            else
            {
                OnSubmit();
            }
        }
    }

    /// <summary>
    /// Runs both from the input's own submit and from toggling out of edit mode.
    /// </summary>
    void OnSubmit()
    {
        if (onSubmitCallback != null)
        {
            onSubmitCallback(ContentInput.value);
        }
    }

    void OnContentChange()
    {
        var content = ContentInput.value;

        content = NameSelector.instance.MatchFilter(content);

        ContentLabel.UpdateNGUIText();
        
        // Trims characters from the end until the text fits. With MaxSize 8, a filtered
        // "abcdefghij" becomes "abcdefgh".
        while(content.Length > iMaxSize)
        {
            content = content.Substring(0, content.Length - 1);
        }

        ContentInput.value = content;
    }
}

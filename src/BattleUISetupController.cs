/*
 * Runs the battle UI layout editor. It listens to BattleUIInput's static touch events, picks the
 * BattleUISetupItem under a touch, drags it within its allowed area and scales it by pinch. Submit
 * writes every item to PlayerPrefs, hides the window and raises SaveSetupHandler so BattleUIOption
 * widgets reload. Reset returns option widgets to their defaults.
 */
using System;
using UnityEngine;

public class BattleUISetupController : CustomWindow
{
    private BattleUISetupItem[] mItems;

    /// <summary>
    /// mCurrentItem is the item being dragged and is cleared when the touch ends. mSelectedItem
    /// outlives the touch and receives pinches.
    /// </summary>
    private BattleUISetupItem mCurrentItem;

    private BattleUISetupItem mSelectedItem;

    /// <summary>
    /// Set only while OnTouchInputDown runs, so move and end events raised during it are ignored.
    /// </summary>
    private bool mIsTouching;

    public static Action SaveSetupHandler;

    private void Start()
    {
        this.mItems = base.GetComponentsInChildren<BattleUISetupItem>();
        this.AddOrRemoveListeners(true);
    }

    private void OnDestroy()
    {
        this.AddOrRemoveListeners(false);
    }

    private void OnEnable()
    {
        this.AddOrRemoveListeners(true);
    }

    private void OnDisable()
    {
        this.AddOrRemoveListeners(false);
    }

    private void AddOrRemoveListeners(bool val)
    {
        if (val)
        {
            // Detaching first keeps Start and OnEnable from subscribing twice.
            this.AddOrRemoveListeners(false);
            BattleUIInput.touchInputDownEvent += this.OnTouchInputDown;
            BattleUIInput.touchInputMoveEvent += this.OnTouchInputMove;
            BattleUIInput.touchInputUpEvent += this.OnTouchInputEnd;
            BattleUIInput.touchInputCancelEvent += this.OnTouchInputEnd;
            BattleUIInput.touchInputPinchEvent += this.OnTouchInputPinch;
            return;
        }
        BattleUIInput.touchInputDownEvent -= this.OnTouchInputDown;
        BattleUIInput.touchInputMoveEvent -= this.OnTouchInputMove;
        BattleUIInput.touchInputUpEvent -= this.OnTouchInputEnd;
        BattleUIInput.touchInputCancelEvent -= this.OnTouchInputEnd;
        BattleUIInput.touchInputPinchEvent -= this.OnTouchInputPinch;
    }

    public void OnSubmitHandler()
    {
        for (int i = 0; i < this.mItems.Length; i++)
        {
            // Items are saved before SaveSetupHandler is raised, so BattleUIOption reads the new
            // PlayerPrefs values.
            this.mItems[i].SaveSetup();
        }
        AudioManager.instance.Play("Common/Click", false);
        NGUITools.SetActive(base.gameObject, false);
        if (BattleUISetupController.SaveSetupHandler != null)
        {
            BattleUISetupController.SaveSetupHandler();
        }
    }

    public void OnResetHandler()
    {
        AudioManager.instance.Play("Common/Click", false);
        // Only BattleUIOption components under this window are reset, and nothing is saved until
        // Submit.
        BattleUIOption[] componentsInChildren = base.GetComponentsInChildren<BattleUIOption>();
        foreach (BattleUIOption current in componentsInChildren)
        {
            current.Reset();
        }
    }

    private void OnTouchInputDown(Vector2 pos)
    {
        if (this.mIsTouching)
        {
            return;
        }
        this.mIsTouching = true;
        try
        {
            Ray ray = UICamera.currentCamera.ScreenPointToRay(new Vector3(pos.x, pos.y, 0f));
            RaycastHit raycastHit;
            for (int i = 0; i < this.mItems.Length; i++)
            {
                // The first item in mItems whose collider the ray hits wins. A miss leaves the
                // previous selection in place.
                if (this.mItems[i].collider.Raycast(ray, out raycastHit, 10000f))
                {
                    this.mCurrentItem = this.mItems[i];
                    this.mSelectedItem = this.mCurrentItem;
                    this.mSelectedItem.Selected();
                    break;
                }
            }
            // Every other item is dimmed; if nothing has been selected yet, all items keep their
            // current alpha.
            if (this.mSelectedItem != null)
            {
                for (int j = 0; j < this.mItems.Length; j++)
                {
                    if (this.mSelectedItem != this.mItems[j])
                    {
                        this.mItems[j].UnSelected();
                    }
                }
            }
        }
        finally
        {
            this.mIsTouching = false;
        }
    }

    private void OnTouchInputMove(Vector2 pos)
    {
        if (this.mIsTouching)
        {
            return;
        }
        if (this.mCurrentItem != null)
        {
            // RestrictPos clamps the screen point to the item's area, with z set to 0, before it
            // is converted to world space.
            Vector3 position = UICamera.currentCamera.ScreenToWorldPoint(this.mCurrentItem.RestrictPos(pos));
            this.mCurrentItem.transform.position = position;
        }
    }

    private void OnTouchInputEnd(Vector2 pos)
    {
        if (this.mIsTouching)
        {
            return;
        }
        this.mCurrentItem = null;
    }

    private void OnTouchInputPinch(float d)
    {
        if (this.mSelectedItem != null)
        {
            // A pinch of 20 becomes 0.2, which is added to each scale axis.
            d *= 0.01f;
            this.mSelectedItem.ScaleByPinch(d);
        }
    }
}

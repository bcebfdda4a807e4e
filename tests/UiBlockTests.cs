/*
 * Exercises UI components built from JSON trees through the ViewTest helpers: a recycling grid,
 * binding components, screen-fit adapters, fade windows, a notice channel and a pooled alert icon.
 * Each test builds its objects with Live, advances time with EngineLoop or Frames, then asserts on
 * positions, sizes, phases and bound values.
 */
using System.Linq;
using Tests.Support;
using UnityEngine;
using Xunit;

/// <summary>The UI building blocks (J12) and the pool.</summary>
public class UiBlockTests : ViewTest
{
    /// <summary>
    /// Records whatever the grid hands it, so tests can read which data row each recycled cell
    /// currently shows.
    /// </summary>
    public class Cell : GridItem { public object Row; public override void SetData(object data) { Row = data; } }

    /// <summary>
    /// Acts as the controller a binding adds by name; Got and Pings let tests see that
    /// SetBindingParams ran and how often Text was called.
    /// </summary>
    public class BoundCtl : DynamicComponent, IBindingComponent
    {
        UILabel dynamic_ItemText;
        public BindingParams Got;
        public int Pings;
        public void SetBindingParams(BindingParams par) { Got = par; }
        /// <summary>
        /// Counts each call, so the test can tell that a single InvokeValueMember on Text reaches
        /// this method exactly once.
        /// </summary>
        public UILabel Text() { Pings++; return dynamic_ItemText; }
    }

    /// <summary>
    /// Its private fields are read in Awake, so SeenInAwake shows whether a binding wrote them
    /// before Awake ran.
    /// </summary>
    public class ExCtl : MonoBehaviour
    {
        int mCount;
        string mName;
        public string SeenInAwake;
        void Awake() { SeenInAwake = mName + mCount; }
    }

    [Fact]
    public void CustomGridMakesCellsForItsPanelBindsRowsWhileScrollingAndHidesTheRestWhenShrunk()
    {
        GameObject list = Live("""
            {"components":[{"type":"UIPanel","fields":{"mClipping":"SoftClip","mClipRange":[0,0,700,300]}},{"type":"CustomScrollView"}],
             "children":[{"name":"Grid","components":[{"type":"CustomGrid","fields":{"Item":"@Row","arrangement":"Vertical"}}]},
                         {"name":"Row","components":[{"type":"Cell"}]}]}
            """);
        CustomGrid grid = list.GetComponentInChildren<CustomGrid>();
        Assert.Equal(6, grid.CellList.Length); // 300 / 60 rows, plus one
        // Twenty rows go into six cells, and with nothing scrolled cell 5 shows row 5.
        grid.UpdateItem(Enumerable.Range(0, 20).Cast<object>().ToArray());
        Assert.Equal(5, ((Cell)grid.CellList[5]).Row);

        // Moving the list up 130 scrolls past two whole 60-unit rows (130 / 60 = 2), so the first
        // cell is recycled for row 2 and placed at -2 * 60 = -120.
        list.transform.localPosition = new Vector3(0, 130, 0);
        EngineLoop.RunFrame();
        Assert.Equal(2, ((Cell)grid.CellList[0]).Row);
        Assert.Equal(-120f, grid.CellList[0].transform.localPosition.y);

        list.transform.localPosition = Vector3.zero;
        EngineLoop.RunFrame();
        // Back at the top, shrinking the data to two rows must leave exactly two cells active, in
        // order, with the other four hidden.
        grid.UpdateItem(new object[] { "a", "b" });
        Assert.Equal(new object[] { "a", "b" }, grid.CellList.Where(c => c.gameObject.activeSelf).Select(c => ((Cell)c).Row));
    }

    [Fact]
    public void BindingsAddTheirControllerOnceAndFillItsFields()
    {
        // The StrFieldNames entries mNone and the empty name match no field of ExCtl; the test
        // expects them to be passed over without failing or deactivating the object.
        GameObject go = Live("""
            {"components":[{"type":"TextEffectBinding","fields":{"dynamicComponentName":"BoundCtl","ItemText":"@Text"}},
                           {"type":"BindingParamsEx","fields":{"CompName":"ExCtl","IntFieldNames":["mCount"],"IntFieldValues":[3],
                                                               "StrFieldNames":["mName","mNone",""],"StrFieldValues":["n","x","y"]}}],
             "children":[{"name":"Text","components":[{"type":"UILabel"}]}]}
            """);
        BindingParams binding = go.GetComponent<BindingParams>();
        BoundCtl ctl = go.GetComponent<BoundCtl>();
        Assert.Same(binding, ctl.Got);
        Assert.Same(go.transform.Find("Text").GetComponent<UILabel>(), binding.InvokeValueMember("Text"));
        // Only the single InvokeValueMember call above should have reached Text.
        Assert.Equal(1, ctl.Pings);
        // The controller must be added once, so exactly one BoundCtl exists on the object.
        Assert.Single(go.GetComponents<BoundCtl>());
        Assert.Same(binding, BindingParams.Get(go, "BoundCtl"));

        Assert.Equal("n3", go.GetComponent<ExCtl>().SeenInAwake); // filled before its Awake
        Assert.True(go.activeSelf);
    }

    [Fact]
    public void ScreenFitAdaptersFollowTheScreensAspect()
    {
        // Each tuple is a screen width and height followed by the expected widget height, sprite
        // side and panel clip height once the adapters have run.
        foreach (var (w, h, widget, sprite, clip) in new[] { (1920, 1080, 643, 99, 639), (960, 640, 761, 118, 757) })
        {
            Screen.width = w;
            Screen.height = h;
            GameObject go = Live("""
                {"components":[{"type":"UIPanel","fields":{"mClipping":"SoftClip","mClipRange":[0,0,1136,640]}},{"type":"UIScrollAdapter"}],
                 "children":[{"name":"W","components":[{"type":"UIWidget","fields":{"width":1136,"height":640}},{"type":"UIWidgetAdapter"}]},
                             {"name":"S","components":[{"type":"UISprite","fields":{"width":100,"height":100}},{"type":"UISpriteAdapter"}]}]}
                """);
            // One frame lets the adapters apply the new screen size.
            EngineLoop.RunFrame();
            Assert.Equal(widget, go.transform.Find("W").GetComponent<UIWidget>().height);
            Assert.Equal(new Vector2(sprite, sprite), new Vector2(go.transform.Find("S").GetComponent<UIWidget>().width, go.transform.Find("S").GetComponent<UIWidget>().height));
            Assert.Equal(new Vector4(0, 0, 1136, clip), go.GetComponent<UIPanel>().baseClipRegion);
        }
    }

    [Fact]
    public void FadeWindowsEndWhereTheirTypeSaysAndPassThroughTheirPhases()
    {
        GameObject parent = Live("""
            {"components":[{"type":"UIWidget","fields":{"width":1280,"height":720}}],
             "children":[{"name":"R","components":[{"type":"BaseFadeWindow","fields":{"mFadeType":"FromRight","mWindwoSize":[400,300]}}]},
                         {"name":"C","components":[{"type":"BaseFadeWindow","fields":{"mFadeType":"FromCenter","vPostion":[0,50,0]}}]}]}
            """);
        BaseFadeWindow right = parent.transform.Find("R").GetComponent<BaseFadeWindow>(), center = parent.transform.Find("C").GetComponent<BaseFadeWindow>();
        right.WindowFadeIn();
        center.WindowFadeIn();
        Assert.Equal(BaseFadeWindow.DialogPhase.FadeIn, right.Phase);
        // 0.3 s of frames is expected to finish the fade-in.
        Frames(0.3f);
        Assert.Equal(BaseFadeWindow.DialogPhase.Showing, right.Phase);
        // The parent is 1280 wide and the window 400, so flush right puts its centre at 640 - 200
        // = 440.
        Assert.Equal(440f, right.transform.localPosition.x, 3); // flush with the right edge
        Assert.Equal(new Vector3(0, 50, 0), center.transform.localPosition);
        Assert.Equal(Vector3.one, center.transform.localScale);

        right.WindowFadeOut();
        center.WindowFadeOut();
        Assert.Equal(BaseFadeWindow.DialogPhase.FadeOut, right.Phase);
        Frames(0.3f);
        Assert.Equal(BaseFadeWindow.DialogPhase.None, right.Phase);
        // 640 + 200 = 840 puts the window's left edge on the parent's right edge.
        Assert.Equal(840f, right.transform.localPosition.x, 3); // just off it
        Assert.Equal(Vector3.zero, center.transform.localPosition);
        // The centre fade-out ends back at the origin at 0.8 scale rather than at vPostion.
        Assert.Equal(0.8f, center.transform.localScale.x, 3);
    }

    [Fact]
    public void ANoticeHandlerListenedTwiceRunsOnce()
    {
        int calls = 0;
        Notice.NoticeFun handler = () => calls++;
        // Listening twice must not register the handler twice, and Release must remove it, so
        // calls ends at 1 after two Fire calls.
        Notice.OnTrigleTankSpin.Listen(handler);
        Notice.OnTrigleTankSpin.Listen(handler);
        Notice.OnTrigleTankSpin.Fire();
        Notice.OnTrigleTankSpin.Release(handler);
        Notice.OnTrigleTankSpin.Fire();
        Assert.Equal(1, calls);
    }

    [Fact]
    public void BattleAlertIconIsShownGivenBackAfterItsTimeAndReused()
    {
        // A UIRoot is created first, and the icon is then expected under the object tagged
        // PopupEx.
        new GameObject("UI Root").AddComponent<UIRoot>();
        BattleAlertIcon.Show(BattleAlertIcon.BattleAlertIconType.Gold, 5);
        GameObject icon = GameObject.FindGameObjectWithTag("PopupEx").transform.Find("BattleAlertIconSprite").gameObject;
        Assert.Equal("zuanshidatubiao", icon.GetComponent<BattleAlertIcon>().iconSprite.spriteName);
        Assert.Equal("+5", icon.GetComponent<BattleAlertIcon>().numText.text);

        EngineLoop.RunFrames(120, 0.02f); // 2.4 s: still in its hold and fade
        Assert.True(icon.activeSelf);
        // 130 frames of 0.02 s reach 2.6 s, past the 2.5 s total.
        EngineLoop.RunFrames(10, 0.02f);  // past 0.2 + 2 + 0.3 s
        Assert.False(icon.activeSelf);
        Assert.Equal("_Pool_", icon.transform.parent.name);

        // The second Show must reuse the pooled object rather than build a new one, which the
        // single-instance check confirms.
        BattleAlertIcon.Show(BattleAlertIcon.BattleAlertIconType.Energy, 3);
        Assert.True(icon.activeSelf);
        Assert.Equal("tilidatubiao", icon.GetComponent<BattleAlertIcon>().iconSprite.spriteName);
        Assert.Single(UnityEngine.Object.FindObjectsOfType<BattleAlertIcon>());
    }
}

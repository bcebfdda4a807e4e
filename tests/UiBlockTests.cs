using System;
using System.IO;
using System.Runtime.CompilerServices;
using Tests.Support;
using UnityEngine;
using Xunit;

/// <summary>The UI building blocks (J12) and the pool, on the repository's views.</summary>
public class UiBlockTests : EngineTest
{
    readonly string mOldData = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");

    static string DataDir([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "../data"));

    public UiBlockTests()
    {
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", DataDir());
    }

    public override void Dispose()
    {
        base.Dispose();
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", mOldData);
    }

    [Fact]
    public void BattleAlertIconIsShownGivenBackAfterItsTimeAndReused()
    {
        new GameObject("UI Root").AddComponent<UIRoot>();
        BattleAlertIcon.Show(BattleAlertIcon.BattleAlertIconType.Gold, 5);
        GameObject icon = GameObject.FindGameObjectWithTag("PopupEx").transform.Find("BattleAlertIconSprite").gameObject;
        Assert.Equal("zuanshidatubiao", icon.GetComponent<BattleAlertIcon>().iconSprite.spriteName);
        Assert.Equal("+5", icon.GetComponent<BattleAlertIcon>().numText.text);

        EngineLoop.RunFrames(120, 0.02f); // 2.4 s: still in its hold and fade
        Assert.True(icon.activeSelf);
        EngineLoop.RunFrames(10, 0.02f);  // past 0.2 + 2 + 0.3 s
        Assert.False(icon.activeSelf);
        Assert.Equal("_Pool_", icon.transform.parent.name);

        BattleAlertIcon.Show(BattleAlertIcon.BattleAlertIconType.Energy, 3);
        Assert.True(icon.activeSelf);
        Assert.Equal("tilidatubiao", icon.GetComponent<BattleAlertIcon>().iconSprite.spriteName);
        Assert.Single(UnityEngine.Object.FindObjectsOfType<BattleAlertIcon>());
    }
}

/*
 * Drives the SDK callback object the way the native side would, by SendMessage with a JSON string.
 * It records what reaches the game through GameSceneManager.OnLoginCallback and
 * LoginAdapter.OnCheckVersion. The constructor's steps must run in order, and the handlers on
 * these static events are removed in Dispose so they don't outlive the test.
 */
using System;
using System.Collections.Generic;
using Tests.Support;
using UnityEngine;
using Xunit;

/// <summary>
/// The platform SDK bridge: what the native side sends (UnitySendMessage to "FNSDK") reaching the game.
/// </summary>
public class SdkTests : EngineTest
{
    readonly List<string> mVersions = new List<string>();
    readonly List<LoginParam> mLogins = new List<LoginParam>();
    readonly GameObject mSdk;

    public SdkTests()
    {
        mSdk = FNSdkInit.instance.gameObject;
        EngineLoop.RunFrame(); // Start adds the callback receiver
        GameSceneManager.instance.OnInit(); // the login start joins the SDK's login callback
        GameSceneManager.OnLoginCallback += mLogins.Add;
        LoginAdapter.OnCheckVersion += mVersions.Add;
    }

    public override void Dispose()
    {
        GameSceneManager.OnLoginCallback -= mLogins.Add;
        LoginAdapter.OnCheckVersion -= mVersions.Add;
        base.Dispose();
    }

    /// <summary>
    /// SendMessage calls the method named OnAndroidCallback on the SDK object with the JSON as its
    /// argument.
    /// </summary>
    void Native(string json) => mSdk.SendMessage("OnAndroidCallback", json);

    [Fact]
    public void LoginAndVersionResultsReachTheGame_BadInputReachesNothing()
    {
        // suid is empty in the JSON, yet the game gets "bob" for it. ext arrives as its JSON text
        // in timestamp, and PlayerData.loginParam keeps the same suid.
        Native("{\"Action\":\"4\",\"username\":\"bob\",\"suid\":\"\",\"ext\":{\"t\":1}}");
        LoginParam login = Assert.Single(mLogins);
        Assert.Equal(("bob", "bob", 1, "{\"t\":1}"), (login.username, login.suid, login.platformtype, login.timestamp));
        Assert.Equal("bob", PlayerData.instance.loginParam.suid);

        // The test expects Action 2 to report "0" and Action 3 to pass its res through, so
        // mVersions becomes "0" then "-1".
        Native("{\"Action\":\"2\"}");
        Native("{\"Action\":\"3\",\"res\":\"-1\"}");
        Assert.Equal(new[] { "0", "-1" }, mVersions);

        // the contract is strings: a numeric Action, none, or no JSON at all is logged and dropped
        Native("{\"Action\":4,\"username\":\"eve\"}");
        Native("{\"username\":\"eve\"}");
        Native("not json");
        Assert.Single(mLogins);
        Assert.Equal(2, mVersions.Count);
    }

    [Fact]
    public void SupportListTakesOnlyTrueAndNeedsPairs()
    {
        var callback = mSdk.GetComponent<FNSdkCallbackUnity>();
        callback.FnSdkInitSupprotFunction("showBBS\u0001true\u0001logout\u0001True\u0001voice\u0001true");
        Assert.True(callback.IsSupportFunction(FNSdkSupportFunction.FUNC_showBBS));
        Assert.False(callback.IsSupportFunction(FNSdkSupportFunction.FUNC_logout));
        Assert.True(callback.IsSupportFunction("voice"));
        Assert.False(callback.IsSupportFunction("unknown"));
        // An odd count leaves the last name without a value, and the parse throws
        // IndexOutOfRangeException instead of skipping it.
        Assert.Throws<IndexOutOfRangeException>(() => callback.FnSdkInitSupprotFunction("showBBS\u0001true\u0001logout"));
    }

    [Fact]
    public void ALoginRequestWaitsTwentySecondsBeforeAnother()
    {
        LoginParam held = new LoginParam { suid = "held" };
        LoginAdapter.instance.BeginRequestLogin(); // the update check clears the stored login
        PlayerData.instance.loginParam = held;
        // Inside the wait this second request does nothing, so the held loginParam is still there.
        LoginAdapter.instance.BeginRequestLogin();
        Assert.Equal("held", PlayerData.instance.loginParam.suid);
        // 21 * 30 = 630 frames, which the test counts as 21 seconds at 30 frames each. That is one
        // second past the wait, so the next request goes through and clears the stored login.
        EngineLoop.RunFrames(21 * 30);
        LoginAdapter.instance.BeginRequestLogin();
        Assert.Null(PlayerData.instance.loginParam.suid);
    }
}

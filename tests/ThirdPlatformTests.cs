/*
 * Checks ThirdPlatform against the stub engine: each test makes a GameObject with its own name,
 * adds the component, drives it, and reads either the plugin calls the stub recorded or the value
 * a handler got. The stub's call list and PlayerPrefs are static and shared by every test, so
 * names stay distinct and assertions look only at the newest call or at a count taken first.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ThirdPlatformTests
{
    const string Plugin = "com.CynoVik.Search.AndroidWXSDK";
    /// <summary>
    /// Same list object as the stub's static log, so it keeps growing across all tests.
    /// </summary>
    readonly List<string> calls = AndroidJavaObject.Calls;

    static ThirdPlatform Start(string name)
    {
        return new GameObject(name).AddComponent<ThirdPlatform>();
    }

    /// <summary>
    /// Throws if nothing has been recorded yet.
    /// </summary>
    string LastCall()
    {
        return calls[calls.Count - 1];
    }

    [Fact]
    public void StartRegistersAndReceivesAnswersByName()
    {
        ThirdPlatform platform = Start("Start");
        string received = null;
        platform.authHandler = message => received = message;

        // Adding the component is enough for registration to be the newest call; the activity
        // prints as its class and field name joined by a dot, because the stub's GetStatic builds
        // that name and its ToString returns it.
        Assert.Equal(Plugin + ".RegToWx(com.unity3d.player.UnityPlayer.currentActivity, Start, AuthBack, ShareBack)", LastCall());
        // Find takes the last object with this name, and SendMessage reaches AuthBack by
        // reflection.
        GameObject.Find("Start").SendMessage("AuthBack", "code");
        Assert.Equal("code", received);
    }

    [Fact]
    public void GetAuthAsksPluginToLogIn()
    {
        Start("Auth").GetAuth();
        Assert.Equal(Plugin + ".WeChatLogin()", LastCall());
    }

    [Fact]
    public void IsAuthorizedNeedsNonEmptyStoredValue()
    {
        ThirdPlatform platform = Start("State");
        PlayerPrefs.SetString("Signed", "user");
        // An empty string is stored here, yet it must count as not authorized.
        PlayerPrefs.SetString("Empty", "");

        Assert.True(platform.IsAuthorized("Signed"));
        Assert.False(platform.IsAuthorized("Empty"));
    }

    [Fact]
    public void GetUserInfoHandsStoredValueToHandler()
    {
        ThirdPlatform platform = Start("Info");
        string received = null;
        platform.userInfoHandler = message => received = message;
        PlayerPrefs.SetString("Info", "{\"nickname\":\"A\"}");

        platform.GetUserInfo("Info");
        Assert.Equal("{\"nickname\":\"A\"}", received);
    }

    [Fact]
    public void CancelAuthorizeSignsOut()
    {
        ThirdPlatform platform = Start("Cancel");
        PlayerPrefs.SetString("Cancel", "user");

        platform.CancelAuthorize("Cancel");
        Assert.False(platform.IsAuthorized("Cancel"));
    }

    [Fact]
    public void ShareImageCallsPluginAndAnswersShareHandler()
    {
        ThirdPlatform platform = Start("Image");
        string received = null;
        platform.shareHandler = message => received = message;

        platform.IOSShareImage("a.png", 0);
        Assert.Equal(Plugin + ".ShareIamge(a.png, 0)", LastCall());
        GameObject.Find("Image").SendMessage("ShareBack", "shared");
        Assert.Equal("shared", received);
    }

    [Fact]
    public void ShareWebSendsFiveValuesInOrder()
    {
        Start("Web").IOSShareWeb("Title", "Text", "a.png", "https://a.b", 1);
        Assert.Equal(Plugin + ".ShareLinkUrl(Title, Text, a.png, https://a.b, 1)", LastCall());
    }

    [Fact]
    public void ShareWebWithoutPluginSendsNothing()
    {
        // Counts from the current size, not zero, because earlier tests leave their calls in the
        // shared list.
        int before = calls.Count;
        new AndroidImp().ShareWeb("Title", "Text", "a.png", "https://a.b", 1);
        Assert.Equal(before, calls.Count);
    }
}

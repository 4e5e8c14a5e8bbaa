/*
 * A Unity component that fronts the SDK. Awake builds the Android implementation, the public
 * methods forward requests to it, and results come back as string messages passed to the assigned
 * ThirdEvent handlers.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using UnityEngine;
using Random = System.Random;


//collect WeChatSdk to upper level
public class ThirdPlatform : MonoBehaviour
{
    public WeChatSdkImp weChatSdk;

    public ThirdEvent authHandler;
    public ThirdEvent shareHandler;
    public ThirdEvent userInfoHandler;

    void Awake()
    {
        // Hands the Java registration this GameObject's name and the names of its AuthBack and
        // ShareBack methods.
        weChatSdk = new AndroidImp(gameObject.name, "AuthBack", "ShareBack");

    }

    public void AuthBack(string message)
    {
        // The handler is invoked without a null check, so it must be assigned before any result
        // arrives.
        authHandler(message);
    }
    
    public void ShareBack(string message)
    {
        shareHandler(message);
    }

    public void GetAuth()
    {
        weChatSdk.GetAuth();
    }
    public bool IsAuthorized(string PlatformType)
    {
        return weChatSdk.IsAuthorized(PlatformType);
    }


    public void GetUserInfo(string PlatformType)
    {
        Debug.Log("用户信息回调" + weChatSdk.GetUserInfo(PlatformType));
        // Reads the stored value a second time for the handler, which receives an empty string
        // when nothing is stored.
        userInfoHandler(weChatSdk.GetUserInfo(PlatformType));
    }

    public void CancelAuthorize(string PlatformType)
    {
        weChatSdk.Cancel(PlatformType);
    }

    public void IOSShareImage(string imageurl, int scene)
    {
        weChatSdk.ShareImage(imageurl, scene);
    }

    public void IOSShareWeb(string title, string description, string imageurl, string weburl, int scene)
    {
        weChatSdk.ShareWeb(title, description, imageurl, weburl, scene);
    }
}

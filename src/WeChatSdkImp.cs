/*
 * Declares the contract that ThirdPlatform calls and AndroidImp implements, plus the ThirdEvent
 * delegate that carries string results back to callers.
 */
using UnityEngine;

public delegate void ThirdEvent(string message);

public abstract class WeChatSdkImp
{
    public abstract void GetAuth();
    public abstract bool IsAuthorized(string PlatformType);

    public abstract string GetUserInfo(string PlatformType);
    public abstract void Cancel(string PlatformType);

    public abstract void ShareText(string message, int scene);
    public abstract void ShareImage(string imageurl, int scene);
    public abstract void ShareMusic(int scene);
    public abstract void ShareVideo(int scene);
    /// <summary>
    /// AndroidImp passes scene unchanged to the Java call.
    /// </summary>
    public abstract void ShareWeb(string title, string description,string imageurl, string weburl, int scene);
    public abstract void ShareProgramObject(int scene);

}

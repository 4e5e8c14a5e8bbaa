/*
 * Implements the SDK contract on Android by forwarding login and share requests to static methods
 * of a Java class through Unity's JNI wrappers. Authorization state is kept in PlayerPrefs, keyed
 * by platform type. The three-argument constructor must run first, since it registers the current
 * activity with the Java side.
 */
using UnityEngine;
public class AndroidImp : WeChatSdkImp
{

    AndroidJavaClass unityPlayer;
    AndroidJavaObject currentActivity;
    AndroidJavaObject jo;

    public AndroidImp(string gamename,string backauth,string backshare)
    {
        unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        jo = new AndroidJavaObject("com.CynoVik.Search.AndroidWXSDK");
        // GetAuth and ShareImage call jo without checking it, so they rely on this registration
        // having run.
        jo.CallStatic("RegToWx", currentActivity, gamename, backauth, backshare);
    }
    public AndroidImp()
    {
        
    }
    public override void GetAuth()
    {
        jo.CallStatic("WeChatLogin");
    }


    public override bool IsAuthorized(string PlatformType)
    {
        // A missing key reads as the empty default, so authorization means only that a non-empty
        // string is stored under PlatformType.
        if (string.IsNullOrEmpty(PlayerPrefs.GetString(PlatformType, "")))
        {
            return false;
        }
        else
        {
            return true;
        }
    }


    public override string GetUserInfo(string PlatformType)
    {
        return PlayerPrefs.GetString(PlatformType, "");
    }

    public override void Cancel(string PlatformType)
    {
        // Overwrites the key with an empty string rather than deleting it, so IsAuthorized then
        // returns false and GetUserInfo returns an empty string.
        PlayerPrefs.SetString(PlatformType, "");
    }


    public override void ShareImage(string imageurl, int scene)
    {
        jo.CallStatic("ShareIamge", imageurl, scene);
    }

    public override void ShareMusic(int scene)
    {
        
    }

    public override void ShareProgramObject(int scene)
    {
        
    }

    public override void ShareText(string message, int scene)
    {
        
    }

    public override void ShareVideo(int scene)
    {
        
    }

    public override void ShareWeb(string title, string description, string imageurl, string weburl, int scene)
    {
        Debug.Log("use android shareWeb");
        // Only this method checks jo, which stays unset after the parameterless constructor.
        if (jo != null)
        {
            Debug.Log(title);
            Debug.Log(description);
            Debug.Log(imageurl);
            Debug.Log(weburl);
            Debug.Log(scene);
            jo.CallStatic("ShareLinkUrl", title, description, imageurl,weburl, scene);
            Debug.Log("androidn jo no null");
        }
    }
}

// Does the engine's part, and the Android side's answers, that stubs/UnityEngine.cs leaves out:
// it puts ThirdPlatform on a GameObject, then runs each job once in a user's order.
using UnityEngine;

ThirdPlatform platform = new GameObject("WeChat").AddComponent<ThirdPlatform>();
platform.authHandler = message => Debug.Log("authHandler: " + message);
platform.shareHandler = message => Debug.Log("shareHandler: " + message);
platform.userInfoHandler = message => Debug.Log("userInfoHandler: " + message);

platform.GetAuth();
PlayerPrefs.SetString("WeChat", "{\"nickname\":\"Wei\",\"openid\":\"o1\"}");
GameObject.Find("WeChat").SendMessage("AuthBack", "signed in");
Debug.Log(platform.IsAuthorized("WeChat"));
platform.GetUserInfo("WeChat");
platform.IOSShareImage("/sdcard/photo.png", 0);
platform.IOSShareWeb("Title", "Text", "https://example.com/a.png", "https://example.com", 1);
GameObject.Find("WeChat").SendMessage("ShareBack", "shared");
platform.CancelAuthorize("WeChat");
Debug.Log(platform.IsAuthorized("WeChat"));

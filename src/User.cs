/*
 * Wraps static calls on a Java class for account values, mail, ad and activity pages, and sharing.
 * Init must run first, because every member goes through the handle it creates. The pages first
 * push user data, max score and max level from callback through SynaData, so callback must be set
 * before they open. Each share passes the Java side the name of a new GameObject whose component
 * receives the answer.
 */
using UnityEngine;
using System;

/// <summary>
/// Account layer: values, pages and shares come from the Java side.
/// </summary>
public class User
{
    AndroidJavaClass mJava;

    /// <summary>
    /// The game's callback; SynaData reads it before each page that User opens.
    /// </summary>
    internal SDKCallback callback;

    /// <summary>
    /// Calling this again replaces the handle with a new one for the same Java class.
    /// </summary>
    internal void Init()
    {
        mJava = new AndroidJavaClass("com.game.sdk.User");
    }


    public string getNickName()
    {
        return mJava.CallStatic<string>("getNickName");
    }

    public string getChannelId()
    {
        return mJava.CallStatic<string>("getChannelId");
    }

    public string getUid()
    {
        return mJava.CallStatic<string>("getUid");
    }

    public void getCDKey(string cdkey)
    {
        mJava.CallStatic("getCDKey", cdkey);
    }

    public void getAdPage()
    {
        SynaData();
        mJava.CallStatic("getAdPage");
    }

    public void showMailDialog()
    {
        SynaData();
        mJava.CallStatic("showMailDialog");
    }

    public int getNeverReadMailNum()
    {
        return mJava.CallStatic<int>("getNeverReadMailNum");
    }


    /// <summary>
    /// Sends the callback's user data, max score and the level from GetGameLevel(true), in that
    /// order, as the arguments of synaData.
    /// </summary>
    private void SynaData()
    {
        mJava.CallStatic("synaData", callback.GetUserData(), callback.GetMaxScore(), callback.GetGameLevel(true));
    }

    public string getHelp()
    {
        return mJava.CallStatic<string>("getHelp");
    }

    public string getAbout() 
    {
        return mJava.CallStatic<string>("getAbout");
    }

    internal void getFBFriends()
    {
        mJava.CallStatic("getFBFriends");
    }

    internal void sendMessageToFB(string imagePath)
    {
        mJava.CallStatic("sendMessageToFB", imagePath);
    }

    /// <summary>
    /// Only the success flag of the Java side's answer reaches result.
    /// </summary>
    internal void shareFackbook(Action<bool> result, string imagePath)
    {
        Share("shareFackbook", result, imagePath);
    }

    internal void shareFackbookSlient(Action<bool> result, string imagePath)
    {
        Share("shareFackbookSlient", result, imagePath);
    }

    internal void shareTwitter(Action<bool> result, string imagePath)
    {
        Share("shareTwitter", result, imagePath);
    }

    // waits for the result on its own callback object, as Push does for an ad
    private void Share(string method, Action<bool> result, string imagePath)
    {
        // The tick count makes the name unique per call, so overlapping shares get separate
        // receiver objects. The name goes to Java as the second argument.
        var name = "ShareCallback_" + DateTime.Now.Ticks;
        var resultCBComp = new GameObject(name).AddComponent<U3DAdResultCallback>();
        // Of the four values received, only success is forwarded. The type, reason and time are
        // dropped.
        resultCBComp.OnResultEvt = (success, type, reason, time) => {
            if (result != null)
                result(success);
            // The receiver component is destroyed after the first answer, whether or not result
            // was supplied.
            UnityEngine.Object.DestroyObject(resultCBComp);
        };
        mJava.CallStatic(method, imagePath, name);
    }

    internal void showActivityDialog()
    {
        SynaData();
        mJava.CallStatic("showActivityDialog");
    }

    internal void jumpToGP() 
    {
        mJava.CallStatic("jumpToGP");
    }

    public void exitGame()
    {
        mJava.CallStatic("exitGame");
    }
}

/// <summary>
/// Numbered results of an ad play request, from 0 for success to 7 for unknown.
/// </summary>
public enum AdPlayResultCode
{
    成功=0,
    VIP跳过=1,
    CD=2,
    上限=3,
    其他广告播放中=4,
    无数据=5,
    跳过=6,
    未知=7
}

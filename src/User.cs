using UnityEngine;
using System;

/// <summary>
/// Placeholder account layer: getters return fixed empty values and actions do nothing.
/// </summary>
public class User
{
    AndroidJavaClass mJava;

    /// <summary>
    /// Stored but never invoked here; no callbacks fire from these stubs.
    /// </summary>
    internal SDKCallback callback;

    internal void Init()
    {
    }


    public string getNickName()
    {
        return "";
    }

    public string getChannelId()
    {
        // Fixed channel id regardless of platform or player.
        return "9999999";
    }

    public string getUid()
    {
        return "";
    }

    public void getCDKey(string cdkey)
    {
    }

    public void getAdPage()
    {
    }

    public void showMailDialog()
    {
        return;
    }

    public int getNeverReadMailNum()
    {
        // Always zero, so mail badges never show a count.
        return 0;
    }


    private void SynaData()
    {
    }

    public string getHelp()
    {
        return "";
    }

    public string getAbout() 
    {
        return "";
    }

    internal void getFBFriends()
    {
    }

    internal void sendMessageToFB(string imagePath)
    {
    }

    /// <summary>
    /// The result action is never called, so a caller waiting on it gets no answer.
    /// </summary>
    internal void shareFackbook(Action<bool> result, string imagePath)
    {
    }

    internal void shareFackbookSlient(Action<bool> result, string imagePath)
    {
    }

    internal void shareTwitter(Action<bool> result, string imagePath)
    {
    }

    internal void showActivityDialog()
    {
    }

    internal void jumpToGP() 
    {
    }

    public void exitGame()
    {
    }
}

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

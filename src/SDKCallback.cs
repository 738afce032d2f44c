using System.Collections.Generic;

/// <summary>
/// Implemented by the game; the platform layer calls into it.
/// </summary>
public interface SDKCallback
{
    /**
     *
     * @param count 红点数目
     */
    void OnMailCountChanged(int count);

    /**
     * 服务器消息
     * @param data
     */
    void OnGotServerData(string data, List<GRewardItem> items);

    /**
     *
     * @return 用户数据
     */
    string GetUserData();

    /**
     *
     * @param data 跳转到商城的界面内容
     */
    void JumpPage(string data);

    /**
     *
     * @return 获取用户最大积分
     */
    int GetMaxScore();

    /**
     *
     * @return 当前游戏关卡最大ID值
     */
    int GetGameLevel(bool isMax);

    /**
     * @param tip 获得提示的原因
     */
    void ShowTips(string tip);

    /// <summary>
    /// Valid mode ids are defined by the implementer, not here.
    /// </summary>
    void UseUIMode(int modeId);
}

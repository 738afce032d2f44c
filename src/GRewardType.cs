using UnityEngine;

/// <summary>
/// 奖励类型
/// </summary>
public enum GRewardType 
{
    /// <summary>
    /// Trailing notes list which reward fields each type reads.
    /// </summary>
    添加物品 = 0, // rewardId,rewardCnt
    升级物品 = 1, // rewardId,rewardLevel
    解锁到指定关卡 = 2, // rewardLevel
    解锁后面关卡 = 3, // rewardLevel
    开启全关卡 = 4, // rewardLevel
    消耗物品 = 5, // rewardId,rewardLevel
    /// <summary>
    /// Fallback for unrecognised reward types.
    /// </summary>
    类型未知 = 6
}

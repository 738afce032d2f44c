/// <summary>
/// 奖励, GRewardType的注释写明每种类型读哪些字段
/// </summary>
public class GRewardItem
{
	public GRewardType rewardType;
	public int rewardId;
	public int rewardCnt;
	public int rewardLevel;
}

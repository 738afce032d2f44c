/*
 * Sends each Java-side message by name to the JALDELIX object and checks what TestGame hears,
 * including how reward JSON becomes GRewardItem values.
 */
using UnityEngine;
using Xunit;

public class MessageTests : SdkTest
{
	static void Send(string message, string value) { GameObject.Find("JALDELIX").SendMessage(message, value); }

	[Fact]
	public void EachMessageReachesTheGame()
	{
		Send("OnMailCountChanged", "4");
		Send("OnGotServerData", "{}");
		Send("JumpPage", "shop");
		Send("ShowTips", "daily");
		Send("UseUIMode", "2");
		Assert.Equal(new[] { "mail 4", "data {}", "jump shop", "tips daily", "mode 2" }, game.heard);
		// "{}" has no rewards, so the game gets an empty list, not null.
		Assert.Empty(game.items);
	}

	[Fact]
	public void ServerRewardsAreParsed()
	{
		// Unset fields read 0, and type 9 is read as 类型未知.
		Send("OnGotServerData", "{\"rewards\":[{\"rewardType\":1,\"rewardId\":3,\"rewardLevel\":2},{\"rewardType\":9,\"rewardCnt\":5}]}");
		Assert.Equal(2, game.items.Count);
		Assert.Equal(new object[] { GRewardType.升级物品, 3, 0, 2, GRewardType.类型未知, 0, 5, 0 }, new object[] {
			game.items[0].rewardType, game.items[0].rewardId, game.items[0].rewardCnt, game.items[0].rewardLevel,
			game.items[1].rewardType, game.items[1].rewardId, game.items[1].rewardCnt, game.items[1].rewardLevel });
	}
}

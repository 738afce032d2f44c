// The host's part: a game that starts the SDK, with this program playing the SDK's Java side.
using System;
using System.Collections.Generic;
using UnityEngine;

// The Java side answers each call by method name. Account values and promotion JSON are fixed. For
// ad, banner and share calls it sends OnResult at once to the callback object named by the last
// argument.
AndroidJavaClass.Java = (className, method, args) =>
{
	switch (method)
	{
		case "getGamePromotionData":
			// Both entries have numeric adIds, so GameShowData.Parse keeps both.
			return "[{\"adId\":7,\"name\":\"Road Run\",\"icon\":\"road.png\"},{\"adId\":8,\"name\":\"Sky Jump\",\"icon\":\"sky.png\"}]";
		case "hasBannerShow":
			return false;
		case "getNickName":
			return "Player One";
		case "getChannelId":
			return "1001";
		case "getUid":
			return "u-42";
		case "getNeverReadMailNum":
			return 3;
		case "showAdAndVideo":
		case "showBanner":
		case "shareFackbook":
			// no ad network or share here: 无数据
			GameObject.Find((string)args[^1]).SendMessage("OnResult", "0," + (method == "showAdAndVideo" ? 1 : 0) + ",5,0");
			// For an ad, "0,1,5,0" reads as result false, type 1 (Video), reason code 5 and time
			// 0. Banner and share get type 0.
			break;
	}
	// Unlisted methods answer null, which CallStatic turns into default(T).
	return null;
};

// AddComponent does not call Awake here, so the item list must be set before "Awake" is sent.
// GetPayItem(101) below reads the items that Awake took in.
var payConfig = new GameObject("PayConfig").AddComponent<U3DPayConfig>();
payConfig.GPPayItems = new List<PayItem> { new PayItem { chargeId = 101, gpName = "coins_small", gpPrice = 0.99f } };
payConfig.gameObject.SendMessage("Awake");

// Must come before the calls below and before the Find("JALDELIX") further down, since Init
// creates that object and sets the game callback.
JALDELIX.Init(new Game());

var item = U3DPayConfig.GetPayItem(101);
Console.WriteLine("pay item 101: " + item.gpName + " at " + item.gpPrice);

JALDELIX.logSender.SendPageLog(true, "home", "shop", "banner");
JALDELIX.logSender.SendStartGameLog();
// Distance 12.9 and score 345.6 reach the Java side cut to 12 and 345.
JALDELIX.logSender.SendGameOverLog(true, 2, 12.9f, 345.6f, 60, 17);
JALDELIX.logSender.SendConsumeLog(true, 30, 2, 7, 4);
JALDELIX.logSender.SendPaymentLog(true, 101, 7, 3);

// The callback runs before this call returns, so datas[0] here is "Road Run" with adId 7.
JALDELIX.push.GetGamePromotionData(false, 1, datas =>
{
	datas.ForEach(data => Console.WriteLine("promotion: " + data.adId + " " + data.name + " " + data.icon));
	JALDELIX.push.CallPushEvent(datas[0], 1);
	JALDELIX.push.SendGamePromotionLog(1, datas[0].adId);
});
JALDELIX.push.SetIsVIP(false);
JALDELIX.push.ShowAdAndVideo(1, (result, type, reason, time) => Console.WriteLine("ad: " + result + " " + type + " " + reason + " " + time));
JALDELIX.push.ShowBanner(0, result => Console.WriteLine("banner: " + result));
Console.WriteLine("banner showing: " + JALDELIX.push.HasBannerShow());

var user = JALDELIX.user;
Console.WriteLine("account: " + user.getNickName() + ", channel " + user.getChannelId() + ", uid " + user.getUid() + ", " + user.getNeverReadMailNum() + " unread mails");
// Before the dialog, the SDK sends synaData with {"coins":250}, 1200 and 9, taken from Game below.
user.showMailDialog();
user.shareFackbook(result => Console.WriteLine("share: " + result), "screenshot.png");

// the Java side's messages for the game
var sdk = GameObject.Find("JALDELIX");
// Values arrive as text. Mail count and UI mode must be whole numbers, or int.Parse fails.
sdk.SendMessage("OnMailCountChanged", "2");
// The game gets one GRewardItem with id 5 and count 100, and level 0 because that field is absent.
sdk.SendMessage("OnGotServerData", "{\"rewards\":[{\"rewardType\":0,\"rewardId\":5,\"rewardCnt\":100}]}");
sdk.SendMessage("JumpPage", "shop");
sdk.SendMessage("ShowTips", "daily bonus");
sdk.SendMessage("UseUIMode", "1");

class Game : SDKCallback
{
	public void OnMailCountChanged(int count) => Console.WriteLine("game: mail count " + count);
	public void OnGotServerData(string data, List<GRewardItem> items) => Console.WriteLine("game: server data " + data + ", rewards: " + string.Join("; ", items.ConvertAll(i => i.rewardType + " " + i.rewardId + " x" + i.rewardCnt)));
	public string GetUserData() => "{\"coins\":250}";
	public void JumpPage(string data) => Console.WriteLine("game: jump to page " + data);
	public int GetMaxScore() => 1200;
	public int GetGameLevel(bool isMax) => isMax ? 9 : 4;
	public void ShowTips(string tip) => Console.WriteLine("game: tip " + tip);
	public void UseUIMode(int modeId) => Console.WriteLine("game: UI mode " + modeId);
}

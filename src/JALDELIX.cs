/*
 * Holds the SDK's shared state and passes messages from the Java side on to the game. Init stores
 * the game's SDKCallback, starts the user, push and log parts, and then creates the persistent
 * object named "JALDELIX" that receives SendMessage calls. Every handler reads mInf, so Init must
 * run before any message arrives. Message values come in as strings: counts and mode ids are read
 * with int.Parse, and server data is parsed from JSON into a GRewardItem list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The SDK's start: a game calls Init with its SDKCallback, then uses user, push and logSender.
/// </summary>
public class JALDELIX : MonoBehaviour
{
	internal static SDKCallback mInf;
	internal static User user = new User();
	internal static Push push = new Push();
	internal static __LogSender logSender = new __LogSender();

	public static void Init(SDKCallback callback)
	{
		mInf = callback;
		user.callback = callback;
		user.Init();
		push.Init();
		logSender.Init();
		// 接收Java层消息的对象
		GameObject obj = new GameObject("JALDELIX");
		obj.AddComponent<JALDELIX>();
		DontDestroyOnLoad(obj);
	}

	// Java层的消息, 转给游戏
	void OnMailCountChanged(string count) { mInf.OnMailCountChanged(int.Parse(count)); }
	void JumpPage(string data) { mInf.JumpPage(data); }
	void ShowTips(string tip) { mInf.ShowTips(tip); }
	void UseUIMode(string modeId) { mInf.UseUIMode(int.Parse(modeId)); }

	void OnGotServerData(string data)
	{
		List<GRewardItem> items = new List<GRewardItem>();
		var map = QUARORIO_Untity.Json.Deserialize(data) as Dictionary<string, object>;
		object rewards;
		if (map != null && map.TryGetValue("rewards", out rewards) && rewards is List<object>) {
			foreach (var reward in (List<object>)rewards) {
				var fields = reward as Dictionary<string, object>;
				if (fields == null)
					continue;
				// A type that GRewardType does not define, such as 9, becomes 类型未知. Missing fields
				// read 0, so {"rewardType":1,"rewardId":3} gives id 3 with count and level 0.
				int type = Number(fields, "rewardType");
				items.Add(new GRewardItem {
					rewardType = System.Enum.IsDefined(typeof(GRewardType), type) ? (GRewardType)type : GRewardType.类型未知,
					rewardId = Number(fields, "rewardId"),
					rewardCnt = Number(fields, "rewardCnt"),
					rewardLevel = Number(fields, "rewardLevel")
				});
			}
		}
		// The game always gets the raw string, even when no rewards parse and the list is empty.
		mInf.OnGotServerData(data, items);
	}

	// a missing field reads 0
	static int Number(Dictionary<string, object> fields, string key)
	{
		object value;
		// Only whole JSON numbers count; a fraction like 2.5 or text like "3" reads as 0.
		return fields.TryGetValue(key, out value) && value is long ? (int)(long)value : 0;
	}
}

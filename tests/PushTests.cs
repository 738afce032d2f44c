/*
 * Checks the Push calls the game makes and the answers that come back. It uses SdkTest's recorded
 * calls, its answers table, and Answer, which plays an OnResult from the Java side.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PushTests : SdkTest
{
	/// <summary>
	/// The callback runs before GetGamePromotionData returns, so got holds its list, or null when
	/// the callback gets null.
	/// </summary>
	List<GameShowData> Promotions(string answer)
	{
		answers["Push.getGamePromotionData"] = answer;
		List<GameShowData> got = new List<GameShowData>();
		JALDELIX.push.GetGamePromotionData(false, 2, datas => got = datas);
		return got;
	}

	[Fact]
	public void PromotionsAreParsedAndClicked()
	{
		// Only the first entry survives: 3 is not an object, one entry has no adId, and "8" is a
		// string rather than a number.
		var datas = Promotions("[{\"adId\":7,\"name\":\"Road\",\"icon\":\"road.png\"}, 3, {\"name\":\"no id\"}, {\"adId\":\"8\"}]");
		Assert.Equal("Push.getGamePromotionData(False,2)", calls[0]);
		var data = Assert.Single(datas);
		Assert.Equal(new object[] { 7, "Road", "road.png" }, new object[] { data.adId, data.name, data.icon });

		JALDELIX.push.CallPushEvent(data, 2);
		Assert.Equal("Push.callPushEvent(7,2)", calls[1]);
	}

	[Fact]
	public void PromotionAnswersThatAreNoListGiveNull()
	{
		// An empty answer, a single object or text that is not JSON gives the callback null, not
		// an empty list.
		Assert.Null(Promotions(""));
		Assert.Null(Promotions("{\"adId\":7}"));
		Assert.Null(Promotions("not json"));
	}

	[Fact]
	public void AdResultOnADeviceComesFromTheJavaSide()
	{
		object[] got = null;
		JALDELIX.push.ShowAdAndVideo(3, (result, type, reason, time) => got = new object[] { result, type, reason, time });
		// The callback object's name, which starts with AdCallback_, is the last argument, and
		// Answer looks it up by that name.
		Assert.StartsWith("Push.showAdAndVideo(3,AdCallback_", calls[0]);
		Answer("1,1,0,30");
		Assert.Equal(new object[] { true, PushType.Video, AdPlayResultCode.成功, 30 }, got);
	}

	[Fact]
	public void AdInTheEditorSucceedsAtOnce()
	{
		// In the editor no Java call is made. Id 1 gives Video and id 0 gives AD, and both succeed
		// at once.
		Application.isEditor = true;
		var types = new List<PushType>();
		JALDELIX.push.ShowAdAndVideo(1, (result, type, reason, time) => { Assert.True(result); types.Add(type); });
		JALDELIX.push.ShowAdAndVideo(0, (result, type, reason, time) => types.Add(type));
		Assert.Equal(new[] { PushType.Video, PushType.AD }, types);
		Assert.Empty(calls);
	}

	[Fact]
	public void BannerPassesOnlyTheFlag()
	{
		bool shown = false;
		JALDELIX.push.ShowBanner(2, 320, 50, 0, 10, result => shown = result);
		Assert.StartsWith("Push.showBanner(2,320,50,0,10,BannerCallback_", calls[0]);
		// Only the first field, 1, decides the banner result.
		Answer("1,0,5,0");
		Assert.True(shown);

		answers["Push.hasBannerShow"] = true;
		Assert.True(JALDELIX.push.HasBannerShow());
	}
}

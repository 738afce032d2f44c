/*
 * Checks the exact list of Java calls each LogSender method makes, using the calls that SdkTest
 * records. Each call log starts with initLog, ends with sendLog of the same number, and sets a
 * fixed order of fields in between.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LogSenderTests : SdkTest
{
	/// <summary>
	/// Expected text is split on spaces and each part gets the "LogSender." prefix, so no argument
	/// may hold a space. The whole list is compared, so any extra call fails.
	/// </summary>
	void AssertSent(string expected) { Assert.Equal(expected.Split(' ').Select(call => "LogSender." + call), calls); }

	[Fact]
	public void PageLog()
	{
		JALDELIX.logSender.SendPageLog(true, "home", "shop", "banner");
		AssertSent("initLog(8) setPageType(1) setPageFrom(home) setPageTo(shop) setPageRemark(banner) sendLog(8)");
	}

	[Fact]
	public void StartGameLogHasNoOutcome()
	{
		JALDELIX.logSender.SendStartGameLog();
		// With no outcome, the start log sends -1 for score, distance and revive count, 0 for
		// coins and time, and -100 as the result.
		AssertSent("initLog(1) setDeathScore(-1) setDeathDistance(-1) setDeathRoadName(5) setDeathRevieveCount(-1) setDeathCoinCollection(0) setDeathGameTime(0) setDeathResult(-100) sendLog(1)");
	}

	[Fact]
	public void GameOverLogTruncatesScoreAndDistance()
	{
		// Values are cut, not rounded: 345.6 becomes 345 and 12.9 becomes 12.
		JALDELIX.logSender.SendGameOverLog(true, 2, 12.9f, 345.6f, 60, 17);
		AssertSent("initLog(1) setDeathScore(345) setDeathDistance(12) setDeathRoadName(5) setDeathRevieveCount(2) setDeathCoinCollection(17) setDeathGameTime(60) setDeathResult(1) sendLog(1)");
	}

	[Fact]
	public void ConsumeLog()
	{
		JALDELIX.logSender.SendConsumeLog(true, 30, 2, 7, 4);
		// Cost 30 goes to setConsumeDiamondNum, and item 7 shows up in the hero id as "1_7".
		AssertSent("initLog(2) setConsumeHeroId(1_7) setConsumeCardNum(2) setConsumeItemId(7) setConsumeDistance(5) setConsumeDiamondNum(30) setConsumePath(4) setConsumeMaxLevel(12) sendLog(2)");
	}

	[Fact]
	public void PaymentLogTakesThePriceFromThePayConfig()
	{
		var config = new GameObject("PayConfig").AddComponent<U3DPayConfig>();
		config.GPPayItems = new List<PayItem> { new PayItem { chargeId = 101, gpName = "coins", gpPrice = 1.5f } };
		// Awake takes in the items, so charge 101 is priced at 1.5. Charge 999 is unknown and its
		// money reads 0.
		config.gameObject.SendMessage("Awake");

		// The first argument changes the hero id prefix: false gives "4_7" and true gives "1_8".
		JALDELIX.logSender.SendPaymentLog(false, 101, 7, 3);
		JALDELIX.logSender.SendPaymentLog(true, 999, 8, 3);
		AssertSent("initLog(3) setChargeId(101) setChargeHeroId(4_7) setChargeMoney(1.5) setChargeLevel(5) setChargePath(3) setChargeMaxLevel(12) sendLog(3)"
			+ " initLog(3) setChargeId(999) setChargeHeroId(1_8) setChargeMoney(0) setChargeLevel(5) setChargePath(3) setChargeMaxLevel(12) sendLog(3)");
	}
}

/*
 * Checks U3DPayConfig.GetPayItem after Awake: a later item with the same chargeId wins, and an
 * item with no name is not found.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PayConfigTests
{
	static void Configure(params PayItem[] items)
	{
		var config = new GameObject("PayConfig").AddComponent<U3DPayConfig>();
		config.GPPayItems = new List<PayItem>(items);
		config.gameObject.SendMessage("Awake");
	}

	[Fact]
	public void PayItemsFollowTheirRules()
	{
		var last = new PayItem { chargeId = 1, iosName = "ios_coins", iosPrice = 2 };
		Configure(new PayItem { chargeId = 1, gpName = "gp_coins" }, new PayItem { chargeId = 2 }, last);
		Assert.Same(last, U3DPayConfig.GetPayItem(1));
		Assert.Null(U3DPayConfig.GetPayItem(2));
		Assert.Null(U3DPayConfig.GetPayItem(3));

		// A new config with no items leaves the earlier lookup in place.
		Configure();
		Assert.Same(last, U3DPayConfig.GetPayItem(1));
	}
}

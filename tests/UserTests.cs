/*
 * Checks User against the recorded Java side. Getters return the values in the answers table. Each
 * page call first sends synaData with TestGame's data. A share reports its result through a
 * callback object.
 */
using Xunit;

public class UserTests : SdkTest
{
	[Fact]
	public void AccountValuesComeFromTheJavaSide()
	{
		answers["User.getNickName"] = "Ann";
		answers["User.getChannelId"] = "42";
		answers["User.getUid"] = "u7";
		answers["User.getNeverReadMailNum"] = 3;
		answers["User.getHelp"] = "help";
		answers["User.getAbout"] = "about";
		var user = JALDELIX.user;
		Assert.Equal(new object[] { "Ann", "42", "u7", 3, "help", "about" },
			new object[] { user.getNickName(), user.getChannelId(), user.getUid(), user.getNeverReadMailNum(), user.getHelp(), user.getAbout() });
	}

	[Fact]
	public void EachPageFirstSendsTheGamesData()
	{
		JALDELIX.user.showMailDialog();
		JALDELIX.user.showActivityDialog();
		JALDELIX.user.getAdPage();
		// The 900 and 12 come from TestGame's GetMaxScore and GetGameLevel(true); synaData is sent
		// again before every page.
		const string syna = "User.synaData(user-data,900,12) ";
		Assert.Equal(syna + "User.showMailDialog() " + syna + "User.showActivityDialog() " + syna + "User.getAdPage()", string.Join(" ", calls));
	}

	[Fact]
	public void ShareAnswerReachesResult()
	{
		bool? shared = null;
		JALDELIX.user.shareTwitter(result => shared = result, "shot.png");
		Assert.StartsWith("User.shareTwitter(shot.png,ShareCallback_", calls[0]);
		// A first field of 1 means the share succeeded.
		Answer("1,0,0,0");
		Assert.True(shared);
	}
}

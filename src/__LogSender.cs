/*
 * Reports game events to a Java class through Unity's AndroidJavaClass bridge, one static Java
 * call per field. Each public Send method opens a record with InitLog, fills it with typed setter
 * calls, and closes it with SendLog, passing the same log type to both ends. The setters take no
 * log type, so each one fills whatever record the last InitLog opened, and calls for two events
 * must not interleave. Init must run before any Send method, or mJava is still null.
 */
using UnityEngine;

internal class __LogSender
{
	/// <summary>
	/// Null until Init runs; every wrapper below dereferences it without a check.
	/// </summary>
	AndroidJavaClass mJava;
	internal void Init ()
	{
		mJava = new AndroidJavaClass ("com.game.sdk.LogSender");
	}

	public void SendPageLog (bool isPage, string from, string to, string mark)
	{
		// The page setters below only make sense between this call and the SendLog of the same
		// type.
		InitLog ((int)_LogType.页面跳转日志);
		// True maps to page type 1, false to page type 2.
		SetPageType (isPage ? TYPE_HOME_PAGE : TYPE_OTHER_PAGE);
		SetPageFrom (from);
		SetPageTo (to);
		SetPageRemark (mark);
		SendLog ((int)_LogType.页面跳转日志);
	}

	public void SendStartGameLog ()
	{
		// A start record carries result -100, with revive count, distance and score set to -1 and
		// time and coins set to 0, since none are known yet.
		SendPlayLog (RESULT_INIT, ERROR, ERROR, ERROR, 0, 0);
	}

	public void SendGameOverLog (bool isWin, int revieveCount, float distance, float score, int gameTimeSeconds, int coinCollection)
	{
		// A win sends result 1 and a loss sends result 0, so both stay apart from the start value
		// of -100.
		SendPlayLog (isWin ? RESULT_WIN : RESULT_LOSE, revieveCount, distance, score, gameTimeSeconds, coinCollection);
	}
	
	/// <summary>
	/// Play events always use the log type 死亡日志; InitLog and SendLog must bracket the setters
	/// with the same type, or fields from one event could end up in another.
	/// </summary>
	private void SendPlayLog (int code, int revieveCount, float distance, float score, int gameTimeSeconds, int coinCollection)
	{
		InitLog ((int)_LogType.死亡日志);
		// The int casts truncate toward zero: a score of 12.9 is sent as 12, and the start
		// placeholder -1f stays -1.
		SetDeathScore ((int)score);
		SetDeathDistance ((int)distance);
		// The road-name field receives the int that GetGameLevel(false) returns, not a string.
		SetDeathRoadName (JALDELIX.mInf.GetGameLevel(false));
		SetDeathRevieveCount (revieveCount);
		SetDeathCoinCollection (coinCollection);
		SetDeathGameTime (gameTimeSeconds);
		SetDeathResult (code);
		SendLog ((int)_LogType.死亡日志);
	}

	public void SendConsumeLog (bool isBuyItem, int costCount, int coinOrDiamondId, int itemIdFor, int consumePath)
	{
		InitLog ((int)_LogType.消费日志);
		// The id joins the buy-type number and the item id, so buying item 7 gives "1_7" and
		// reviving for item 7 gives "4_7".
		SetConsumeHeroId ((isBuyItem ? TYPE_BUY_ITEM : TYPE_BUY_REVIEVE) + "_" + itemIdFor);
		// The card-number field carries coinOrDiamondId.
		SetConsumeCardNum (coinOrDiamondId);
		SetConsumeItemId (itemIdFor);
		SetConsumeDistance (JALDELIX.mInf.GetGameLevel(false));
		SetConsumeDiamondNum (costCount);
		SetConsumePath (consumePath);
		// The max-level field uses GetGameLevel(true), while the distance field above uses
		// GetGameLevel(false).
		SetConsumeMaxLevel (JALDELIX.mInf.GetGameLevel(true));
		SendLog ((int)_LogType.消费日志);
	}

	public void SendPaymentLog (bool isBuyItem, int chargeId, int itemIdFor, int consumePath)
	{
        try
        {
            PayItem config = U3DPayConfig.GetPayItem(chargeId);
            // An unknown chargeId gives money 0, and the charge record is still sent with that
            // amount.
            float money = config != null ? config.gpPrice : 0;
            if (config == null)
                Debug.Log("config is null");
            else
                Debug.Log("config : " + config.gpPrice);

            InitLog((int)_LogType.计费日志);
            SetChargeId(chargeId);
            SetChargeHeroId((isBuyItem ? TYPE_BUY_ITEM : TYPE_BUY_REVIEVE) + "_" + itemIdFor);
            SetChargeMoney(money);
            SetChargeLevel(JALDELIX.mInf.GetGameLevel(false));
            SetChargePath(consumePath);
            SetChargeMaxLevel(JALDELIX.mInf.GetGameLevel(true));
            SendLog((int)_LogType.计费日志);
        }
        catch (System.Exception e)
        {
            Debug.LogError("sendPaymentLog Exception ====" + e.Message);
        }
	}

	#region Wrapper api

	/// <summary>
	/// Placeholder for play-log fields that have no value at game start.
	/// </summary>
	const int ERROR = -1;

	const int TYPE_HOME_PAGE = 1;
	const int TYPE_OTHER_PAGE = 2;

	/// <summary>
	/// Kept apart from the 0 and 1 of the game-over results.
	/// </summary>
	const int RESULT_INIT = -100;
	const int RESULT_WIN = 1;
	const int RESULT_LOSE = 0;

	/// <summary>
	/// These numbers are concatenated into the buy-type prefix of the hero id.
	/// </summary>
	const int TYPE_BUY_ITEM = 1;
	const int TYPE_BUY_REVIEVE = 4;

	/// <summary>
	/// Opens a record of the given type on the Java side; the following setters fill it.
	/// </summary>
	internal void InitLog (int logType)
	{
		mJava.CallStatic ("initLog", logType);
	}

	/// <summary>
	/// Closes and sends the record; pass the same type that was given to InitLog.
	/// </summary>
	internal void SendLog (int logType)
	{
		mJava.CallStatic ("sendLog", logType);
	}

	/// <summary>
	/// Differs from the public SendPageLog by its parameters: it forwards type, data and callback
	/// in one Java call, without the InitLog and SendLog bracket.
	/// </summary>
	internal void SendPageLog (int logType, string data, string callback)
	{
		mJava.CallStatic ("sendPageLog", logType, data, callback);
	}

	internal void SetDeathScore (int score)
	{
		mJava.CallStatic ("setDeathScore", score);
	}

	internal void SetDeathDistance (int distance)
	{
		mJava.CallStatic ("setDeathDistance", distance);
	}

	internal void SetDeathRoadName (int deadRoadName)
	{
		mJava.CallStatic ("setDeathRoadName", deadRoadName);
	}

	internal void SetDeathRevieveCount (int revieveCount)
	{
		mJava.CallStatic ("setDeathRevieveCount", revieveCount);
	}

	internal void SetDeathItemCosts (string itemCosts)
	{
		mJava.CallStatic ("setDeathItemCosts", itemCosts);
	}

	internal void SetDeathDiamondNum (int diamondNum)
	{
		mJava.CallStatic ("setDeathDiamondNum", diamondNum);
	}

	internal void SetDeathResult (int result)
	{
		mJava.CallStatic ("setDeathResult", result);
	}

	internal void SetDeathItems (string items)
	{
		mJava.CallStatic ("setDeathItems", items);
	}

	internal void SetDeathGameStar (int gameStar)
	{
		mJava.CallStatic ("setDeathGameStar", gameStar);
	}

	internal void SetDeathCoinCollection (int coinCollection)
	{
		mJava.CallStatic ("setDeathCoinCollection", coinCollection);
	}

	internal void SetDeathGameTime (int gameTime)
	{
		mJava.CallStatic ("setDeathGameTime", gameTime);
	}

	internal void SetDeathPath (int path)
	{
		mJava.CallStatic ("setDeathPath", path);
	}

	internal void SetDeathHeroId (string heroId)
	{
		mJava.CallStatic ("setDeathHeroId", heroId);
	}

	internal void SetConsumeItemId (int itemId)
	{
		mJava.CallStatic ("setConsumeItemId", itemId);
	}

	internal void SetConsumeDistance (int distance)
	{
		mJava.CallStatic ("setConsumeDistance", distance);
	}

	internal void SetConsumeMaxLevel (int maxLevel)
	{
		mJava.CallStatic ("setConsumeMaxLevel", maxLevel);
	}

	internal void SetConsumeCardNum (int cardNum)
	{
		mJava.CallStatic ("setConsumeCardNum", cardNum);
	}

	internal void SetConsumeDiamondNum (int diamondNum)
	{
		mJava.CallStatic ("setConsumeDiamondNum", diamondNum);
	}

	internal void SetConsumePath (int path)
	{
		mJava.CallStatic ("setConsumePath", path);
	}

	internal void SetConsumeHeroId (string heroId)
	{
		mJava.CallStatic ("setConsumeHeroId", heroId);
	}

	/// <summary>
	/// Passes a float, so the Java method must accept a float argument for the call to resolve.
	/// </summary>
	internal void SetChargeMoney (float money)
	{
		mJava.CallStatic ("setChargeMoney", money);
	}

	internal void SetChargeMaxLevel (int maxLevel)
	{
		mJava.CallStatic ("setChargeMaxLevel", maxLevel);
	}

	internal void SetChargeId (int chargeId)
	{
		mJava.CallStatic ("setChargeId", chargeId);
	}

	internal void SetChargeLevel (int level)
	{
		mJava.CallStatic ("setChargeLevel", level);
	}

	internal void SetChargePath (int path)
	{
		mJava.CallStatic ("setChargePath", path);
	}

	internal void SetChargeHeroId (string heroId)
	{
		mJava.CallStatic ("setChargeHeroId", heroId);
	}

	internal void SetPageType (int type)
	{
		mJava.CallStatic ("setPageType", type);
	}

	internal void SetPageFrom (string from)
	{
		mJava.CallStatic ("setPageFrom", from);
	}

	internal void SetPageTo (string To)
	{
		mJava.CallStatic ("setPageTo", To);
	}

	internal void SetPageRemark (string remark)
	{
		mJava.CallStatic ("setPageRemark", remark);
	}

	#endregion Wrapper api
}

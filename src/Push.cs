/*
 * Wraps a static Java class, reached through Unity's AndroidJavaClass, to fetch promotion data,
 * send logs and settings, and show ads and banners. Init must run first, because every other call
 * uses mJava. Promotion data comes back as a JSON string and is parsed into GameShowData objects.
 * For ad and banner results, the code creates a GameObject with a U3DAdResultCallback component,
 * passes that object's name with the Java call, and relays OnResultEvt to the caller's action.
 */
using UnityEngine;
using System.Collections.Generic;

internal class
Push {
	private AndroidJavaClass mJava;

	internal void
		Init() {
		mJava = new AndroidJavaClass("com.game.sdk.Push");
	}
	public void
		GetGamePromotionData(bool isOnlyOne,int positioin,System.Action<List<GameShowData>> _onGotDatas) {
		// Parse can return null, so the callback may receive null instead of a list.
		List<GameShowData> datas = Parse(mJava.CallStatic<string>("getGamePromotionData", isOnlyOne, positioin));
		if (_onGotDatas != null)
			_onGotDatas(datas);
	}
	private List<GameShowData>
		Parse(string data) {
		// An empty string gives null rather than an empty list.
		if ("" == data) {
			return null;
		}

		List<System.Object> objs = QUARORIO_Untity.Json.Deserialize(data) as List<System.Object>;
		if (objs == null) {
			return null;
		}

		List<GameShowData> datas = new List<GameShowData>();
		// Entries that are not objects, or that GameShowData.Parse rejects, are skipped, so the
		// list can be shorter than the array.
		for (int i = 0; i < objs.Count; i++) {
			Dictionary<string, System.Object> map = objs[i] as Dictionary<string, System.Object>;
			if (map != null) {
				GameShowData obj = GameShowData.Parse(map);
				if (obj != null)
					datas.Add(obj);
			}
		}
		return datas;
	}
	public void
		SendGamePromotionLog(int position,int adId) {
		mJava.CallStatic("sendGamePromotionLog", position, adId);
	}
	public void
		CallPushEvent(GameShowData data, int position) {
		// Only adId is read from data, so data must not be null.
		mJava.CallStatic("callPushEvent", data.adId, position);
	}
	public void
		SetIsVIP(bool isVIP) {
		mJava.CallStatic("setIsVIP", isVIP);
	}
	internal void
		SetQUARORIOWallTipsFormatAndBaisicMoneyNum(string tipsFormat, int basicMoney) {
		mJava.CallStatic("setQUARORIOWallTipsFormatAndBaisicMoneyNum", tipsFormat, basicMoney);
	}
	internal void
		ShowAdAndVideo(int position, System.Action<bool, PushType, AdPlayResultCode, int> _callback) {
		// The editor reports success at once without calling Java: position 3 gives Video, while 0
		// or less gives AD.
		if (Application.isEditor) {
			if (_callback != null) {
				_callback(true, position>0?PushType.Video:PushType.AD, AdPlayResultCode.成功, 0);
			}
			return;
		}
		if (mJava != null) {
			// The Ticks suffix gives each call its own object name.
			var name = "AdCallback_" + System.DateTime.Now.Ticks;
			GameObject resultCB = new GameObject(name);
			var resultCBComp= resultCB.AddComponent<U3DAdResultCallback>();
			resultCBComp.OnResultEvt= (result, type, reason,time) => {
				if (_callback != null)
					_callback(result, type, reason, (int)time);
				// Removes only the component once a result arrives.
				Object.DestroyObject(resultCBComp);
			};
			mJava.CallStatic("showAdAndVideo", position, name);
		}
	}

	public void
		ShowBanner(int position, System.Action<bool> _callback) {
		// Outside these conditions nothing is shown and the callback never runs.
		if (!Application.isEditor && mJava != null) {
			var name = "BannerCallback_" + System.DateTime.Now.Ticks;
			GameObject resultCB = new GameObject(name);
			var resultCBComp = resultCB.AddComponent<U3DAdResultCallback>();
			// Only the success flag is forwarded, and this handler stays attached after it fires.
			resultCBComp.OnResultEvt = (result, type, reason, time) => {
				if (_callback != null)
					_callback(result);
			};
			mJava.CallStatic("showBanner", position, name);
		}
	}
	public void
		ShowBanner(int position, int width, int height, int xOffsetOfLeft, int yOffsetOfBottom, System.Action<bool> _callback) {
		if (!Application.isEditor && mJava != null) {
			var name = "BannerCallback_" + System.DateTime.Now.Ticks;
			GameObject resultCB = new GameObject(name);
			var resultCBComp = resultCB.AddComponent<U3DAdResultCallback>();
			resultCBComp.OnResultEvt = (result, type, reason, time) => {
				if (_callback != null)
					_callback(result);
			};
			mJava.CallStatic("showBanner", position, width, height, xOffsetOfLeft, yOffsetOfBottom, name);
		}
	}
	public void
		HideBanner() {
		mJava.CallStatic("hideBanner");
	}
	public void
		DestroyBanner() {
		mJava.CallStatic("destroyBanner");
	}
	public void
		ResumeBanner() {
		mJava.CallStatic("resumeBanner");
	}
	public bool
		HasBannerShow() {
		return mJava.CallStatic<bool>("hasBannerShow");
	}
}

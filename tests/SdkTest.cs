using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// the stand-in's scene and hook, JALDELIX and U3DPayConfig's map are shared
[assembly: CollectionBehavior(DisableTestParallelization = true)]

class TestGame : SDKCallback
{
	public readonly List<string> heard = new List<string>();
	public List<GRewardItem> items;
	public void OnMailCountChanged(int count) { heard.Add("mail " + count); }
	public void OnGotServerData(string data, List<GRewardItem> items) { heard.Add("data " + data); this.items = items; }
	public string GetUserData() { return "user-data"; }
	public void JumpPage(string data) { heard.Add("jump " + data); }
	public int GetMaxScore() { return 900; }
	public int GetGameLevel(bool isMax) { return isMax ? 12 : 5; }
	public void ShowTips(string tip) { heard.Add("tips " + tip); }
	public void UseUIMode(int modeId) { heard.Add("mode " + modeId); }
}

// starts the SDK with a test game; the Java side records each call as "Class.method(args)" and
// answers from answers by "Class.method"
public abstract class SdkTest : IDisposable
{
	internal readonly TestGame game = new TestGame();
	internal readonly List<string> calls = new List<string>();
	internal readonly Dictionary<string, object> answers = new Dictionary<string, object>();
	internal object[] lastArgs;

	protected SdkTest()
	{
		AndroidJavaClass.Java = (className, method, args) => {
			string key = className.Substring(className.LastIndexOf('.') + 1) + "." + method;
			calls.Add(key + "(" + string.Join(",", args) + ")");
			lastArgs = args;
			object answer;
			return answers.TryGetValue(key, out answer) ? answer : null;
		};
		JALDELIX.Init(game);
	}

	// the Java side answers the callback object named last in the latest call
	internal void Answer(string result) { GameObject.Find((string)lastArgs[lastArgs.Length - 1]).SendMessage("OnResult", result); }

	public void Dispose()
	{
		AndroidJavaClass.Java = null;
		Application.isEditor = false;
	}
}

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
}

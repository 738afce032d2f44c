using UnityEngine;

/// <summary>
/// Waits for one result of the Java side, which sends OnResult("result,type,reason,time") to this
/// object by its name.
/// </summary>
public class U3DAdResultCallback : MonoBehaviour
{
	public System.Action<bool, PushType, AdPlayResultCode, long> OnResultEvt;

	void OnResult(string data)
	{
		string[] parts = data.Split(',');
		if (OnResultEvt != null)
			OnResultEvt(parts[0] == "1", (PushType)int.Parse(parts[1]), (AdPlayResultCode)int.Parse(parts[2]), long.Parse(parts[3]));
	}
}

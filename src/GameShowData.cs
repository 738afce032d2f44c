using System.Collections.Generic;

/// <summary>
/// 推广的一个游戏
/// </summary>
public class GameShowData
{
	public int adId;
	public string name;
	public string icon;

	/// <summary>
	/// Returns null for an entry without a numeric adId.
	/// </summary>
	public static GameShowData Parse(Dictionary<string, object> map)
	{
		object adId, name, icon;
		if (!map.TryGetValue("adId", out adId) || !(adId is long || adId is double))
			return null;
		map.TryGetValue("name", out name);
		map.TryGetValue("icon", out icon);
		return new GameShowData { adId = System.Convert.ToInt32(adId), name = name as string, icon = icon as string };
	}
}

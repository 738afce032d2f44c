/*
 * Holds an Inspector-filled list of recharge items and, when its object wakes, indexes them by
 * chargeId in a static dictionary that GetPayItem reads. The index is shared by every instance, so
 * lookups before any Awake return null. It is rebuilt only when the list is non-empty.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PayItem
{
    [Tooltip("充值id")]
    public int chargeId;
    [Tooltip("Android的Google Play商品Id,与ios不能重复")]
    public string gpName;
    [Tooltip("Android的Google Play商品价格")]
    public float gpPrice;

    [Tooltip("ios的appStore商品Id,与Android不能重复")]
    public string iosName;
    [Tooltip("ios的appStore商品价格")]
    public float iosPrice;
}
// 将此类挂到游戏中的空物体上
public class U3DPayConfig : MonoBehaviour
{
    // 充值项配置
    [Header("注意:ios和Android不能使用相同商品Id")]
    public List<PayItem> GPPayItems;
    /// <summary>
    /// Static, so a later Awake with a non-empty list replaces whatever an earlier instance
    /// registered.
    /// </summary>
    private static Dictionary<int,PayItem> payIndexMaps = new Dictionary<int, PayItem>();
    
    void Awake ()
    {
        // 切换场景时保留此对象
        DontDestroyOnLoad(gameObject);
        Debug.Log("___");
        // 记录chargeId与平台对应的充值信息
        if (GPPayItems!=null && GPPayItems.Count!=0)
        {
            // Cleared only inside this branch, so an empty or missing list leaves the previous
            // index untouched.
            payIndexMaps.Clear();
            for (int i = 0; i < GPPayItems.Count; i++)
            {
                PayItem item = GPPayItems[i];
                if (item==null) continue;
                // An item with neither a Google Play id nor an App Store id is skipped and stays
                // unreachable by chargeId.
                if(string.IsNullOrEmpty(item.gpName) && string.IsNullOrEmpty(item.iosName)) continue;
                // A repeated chargeId overwrites the earlier entry, so the last item in the list
                // wins.
                payIndexMaps[item.chargeId] = item;
                Debug.Log("++" + item.chargeId + " , " + item.gpName + " , " + item.gpPrice);
            }
        }
    }
    
    internal static PayItem GetPayItem(int chargeId)
    {
        Debug.Log("GetPayItem:" + chargeId + " , " + payIndexMaps.ContainsKey(chargeId));
        if(payIndexMaps==null || payIndexMaps.Count==0) return null;
        // An unknown chargeId yields null, just as an empty index does.
        if (!payIndexMaps.ContainsKey(chargeId)) return null;
        return payIndexMaps[chargeId];
    }

}

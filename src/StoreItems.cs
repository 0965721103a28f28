/// <summary>
/// Holds store product identifiers for five cash packs and five coin packs, each built by appending
/// a pack name to one shared prefix string; the component has no behavior of its own.
/// </summary>
[System.Serializable]
public class StoreItems : UnityEngine.MonoBehaviour
{
    public StoreItems()
    {
    }
    /// <summary>
    /// Static initializers run in textual order, so this must stay above the fields that
    /// concatenate it, or they would get only their suffix.
    /// </summary>
    [System.NonSerialized]
    public static string prefix = "com.zenvilin.dragracing3d1.";
    [System.NonSerialized]
    public static string cash1 = prefix + "cash100000";
    [System.NonSerialized]
    public static string cash2 = prefix + "cash265000";
    [System.NonSerialized]
    public static string cash3 = prefix + "cash560000";
    [System.NonSerialized]
    public static string cash4 = prefix + "cash1250000";
    [System.NonSerialized]
    public static string cash5 = prefix + "cash3750000";
    [System.NonSerialized]
    public static string coin1 = prefix + "coins1200";
    [System.NonSerialized]
    public static string coin2 = prefix + "coins3300";
    [System.NonSerialized]
    public static string coin3 = prefix + "coins6900";
    [System.NonSerialized]
    public static string coin4 = prefix + "coins15000";
    [System.NonSerialized]
    public static string coin5 = prefix + "coins54000";
    public virtual void Main()
    {
    }
}

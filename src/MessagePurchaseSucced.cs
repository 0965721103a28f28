using UnityEngine;

/// <summary>
/// Sent as "PurchaseSucced"; id is the store item that was bought.
/// </summary>
[System.Serializable]
public class MessagePurchaseSucced : Message {
	public string id;
	
	public MessagePurchaseSucced (string id)
		: base ("PurchaseSucced")
	{
		this.id = id;
	}
}

/*
 * Message named SnapShot that carries a single integer car id.
 */
using UnityEngine;

[System.Serializable]
public class MessageSnapShot : Message {
	public int carid;
	public MessageSnapShot (int carId)
		: base ("SnapShot")
	{
		carid = carId;
	}
}

/*
 * Message named ShowCar that carries the index of one car.
 */
using UnityEngine;

[System.Serializable]
public class MessageShowCar : Message {
	public int carindex;
	public MessageShowCar (int c) : base ("ShowCar")
	{
		carindex = c;
	}
}

/*
 * Component whose OnGUI method is empty, so it draws nothing.
 */
using UnityEngine;

[System.Serializable]
public class Tester : MonoBehaviour {
public
	void OnGUI()
	{
	}
}

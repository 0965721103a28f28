/*
 * Component whose Start and Update methods are empty and do nothing.
 */
using UnityEngine;

[System.Serializable]
public class SetMyCUBE : MonoBehaviour {

public	void Start () {
	
	}
	
public	void Update () {
	
	}
}

/*
 * Unity component with no state and an empty Awake that subclasses can override.
 */
using UnityEngine;

[System.Serializable]
public class LoadCar : MonoBehaviour {
	public virtual void Awake () {
	}
}

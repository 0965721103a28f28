using UnityEngine;

/// <summary>
/// The race camera; GameSceneScript sets the player's model as target and the opponent's as
/// target2.
/// </summary>
[System.Serializable]
public class GameCameraControl : MonoBehaviour {
	public Transform target;
	public Transform target2;
}

/*
 * Component with no fields and no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class ScoreManager : MonoBehaviour {
	
}

using UnityEngine;

[System.Serializable]
public class Coins : MonoBehaviour {
}

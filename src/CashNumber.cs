using UnityEngine;

[System.Serializable]
public class CashNumber : MonoBehaviour {
}

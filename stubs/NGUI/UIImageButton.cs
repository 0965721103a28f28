// Stand-in for the NGUI widget kit: a button drawn with sprites; the callers only show or hide it.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
}

// Stand-in for the NGUI widget kit: a button; the host's `click` command does what a press does.
using UnityEngine;

public class UIButton : MonoBehaviour
{
}

// Stand-in for the NGUI widget kit: a checkbox that holds its checked state.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public bool isChecked;
}

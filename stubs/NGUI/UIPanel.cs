// Stand-in for the NGUI widget kit: a panel that gathers widgets; nothing is drawn, so Refresh does nothing.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public void Refresh()
    {
    }
}

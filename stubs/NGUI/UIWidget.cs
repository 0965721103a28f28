// Stand-in for the NGUI widget kit: the base of every widget. It holds a colour; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;

    public void MarkAsChanged()
    {
    }

    public virtual void MakePixelPerfect()
    {
    }
}

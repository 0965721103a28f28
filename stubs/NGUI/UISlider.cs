// Stand-in for the NGUI widget kit: a slider / progress bar holding its value, kept within 0..1.
using UnityEngine;

public class UISlider : MonoBehaviour
{
    private float current = 1f;

    public float sliderValue
    {
        get { return current; }
        set { current = System.Math.Clamp(value, 0f, 1f); }
    }
}

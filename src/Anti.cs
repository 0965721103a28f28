/*
 * Draws one on-screen button that switches the quality level between index 0 and index 1 each time
 * it is clicked.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Anti : MonoBehaviour
{
    public int anti;

    public int quality;

    public virtual void Awake()
    {
        anti = 0;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // The label shows anti, which Awake sets to 0 and this class never changes afterwards.
        if (GUI.Button( new Rect(50, 50, 50, 50),RuntimeServices.op_Addition("AntiAliasing : ", anti) ) )
        {
            // Any level other than 0 drops to 0, and level 0 goes to 1. The true argument also
            // applies the expensive changes that come with a level switch.
            if (QualitySettings.GetQualityLevel() != 0)
            {
                QualitySettings.SetQualityLevel(0, true);
            }
            else
            {
                QualitySettings.SetQualityLevel(1, true);
            }
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Averages the frame rate over each updateInterval seconds and writes it, with two decimals, to
 * the attached GUIText.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ShowFPS : MonoBehaviour
{
    public float updateInterval = 2f;

    private float accum;

    private int frames;

    private float timeleft;

    
    public virtual void Start()
    {
        // Without a GUIText component, the script disables itself so that Update never runs.
        if (!(bool) guiText)
        {
            print("FramesPerSecond needs a GUIText component!");
            enabled = false;
            return;
        }
        timeleft = updateInterval;
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Each frame adds its own rate, timeScale ÷ deltaTime. At a steady 0.02 s per frame, each
        // frame adds 50, so the display reads "50.00".
        accum += Time.timeScale / Time.deltaTime;
        frames++;
        // Once the interval runs out, the mean is shown and the timer, sum and frame count all
        // restart.
        if (!(timeleft > 0))
        {
            guiText.text = RuntimeServices.op_Addition(string.Empty, (accum / frames).ToString("f2"));
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * On start, hides its object in scene index 0 and shows it in every other scene, and it also
 * always shows it in "CarAdjustmentScene".
 */
using System;
using UnityEngine;

[Serializable]
public class CarLightControlScript : MonoBehaviour
{
    public bool carLightOn;

    public virtual void Start()
    {
        if (Application.loadedLevel != 0)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
       
        // This check runs after the index test, so the scene name wins even if that scene is index
        // 0.
        if (Application.loadedLevelName == "CarAdjustmentScene")
        {
            gameObject.SetActive(true);
        }
    }


    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}

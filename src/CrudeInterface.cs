/*
 * A component with only an empty Main method; it does nothing at runtime.
 */
using System;
using UnityEngine;

[Serializable]
public class CrudeInterface : MonoBehaviour
{

    
    public virtual void Main()
    {
    }
}

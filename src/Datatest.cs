/*
 * A component whose Unity callbacks and MyFunction all have empty bodies, so it has no runtime
 * effect.
 */
using System;
using UnityEngine;

[Serializable]
public class Datatest : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void MyFunction(float hp)
    {
    }

    public virtual void Main()
    {
    }
}

/*
 * Every frame, copies the parent's position, rotation and camera field of view onto this object
 * and its camera.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowParent : MonoBehaviour
{
    public Transform pt;

    public Transform tt;

    public Camera ca;

    public Camera pcam;

    public virtual void Start()
    {
        pt = transform.parent;
        tt = gameObject.transform;
        ca = gameObject.camera;
        // The parent must have a Camera, or pcam is null and Update fails when it reads pcam.fov.
        pcam = pt.gameObject.camera;
    }

    public virtual void Update()
    {
        tt.position = pt.position;
        tt.rotation = pt.rotation;
        ca.fov = pcam.fov;
    }

    public virtual void Main()
    {
    }
}

/*
 * Every frame, finds all renderers in the scene and puts garageLight into the "_MyCUBE" texture
 * slot of each shared material that has one.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeSkybox : MonoBehaviour
{
    public Texture garageLight;


    public virtual void Start()
    {
    }

    public Renderer[] renderers;

    public virtual void Update()
    {
        renderers = UnityEngine.Object.FindSceneObjectsOfType(typeof(Renderer)) as Renderer[];

        Renderer renderer = null;
        int i = 0;
        Renderer[] list = renderers;
        int count = list.Length;
        for (; i < count; ++i)
        {
            renderer = list[i];
            // Because sharedMaterial is changed, every renderer using that material asset is
            // affected. The log line also repeats for each match on every frame.
            if (renderer && renderer.sharedMaterial.HasProperty("_MyCUBE"))
            {   
                Debug.Log("found one");
                renderer.sharedMaterial.SetTexture("_MyCUBE", garageLight);
            }
        }
    }

    public virtual void Main()
    {
    }
}

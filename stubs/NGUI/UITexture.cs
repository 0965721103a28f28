// Stand-in for the NGUI widget kit: a widget showing a whole texture.
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture mainTexture;

    // Sizes the widget to its texture, as the real widget does.
    public override void MakePixelPerfect()
    {
        if (mainTexture != null)
        {
            transform.localScale = new Vector3(mainTexture.width, mainTexture.height, 1f);
        }
    }
}

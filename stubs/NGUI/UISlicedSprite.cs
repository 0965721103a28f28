// Stand-in for the NGUI widget kit: a nine-sliced sprite, a sprite as far as the callers go.
public class UISlicedSprite : UISprite
{
}

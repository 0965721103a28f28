// Stand-in for the NGUI widget kit: a sprite that holds the name of the atlas sprite it shows.
public class UISprite : UIWidget
{
    public string spriteName = "";
}

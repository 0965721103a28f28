// Stand-in for the NGUI widget kit: a text label that holds the text the screens set.
public class UILabel : UIWidget
{
    public string text = "";
}

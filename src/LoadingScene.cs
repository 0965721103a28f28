/*
 * Shows a rotating hint and then loads the next scene asynchronously. The hint index is kept in
 * PlayerPrefs and advanced on each visit, wrapping at maxhint. The stored "loading" value picks
 * GameScene or MainScene.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour {
    
    private int direction;
    
    private object pg;
    
    public UILabel hint;
    
    private int maxhint;
    
    private int hintindex;

    private string hintText;
    
    public LoadingScene (){ maxhint = 12 ;}

    public virtual  void Awake (){}
    
    public virtual  void Start (){

        // Only 1 selects GameScene; any other value, including the default 0, selects MainScene.
        direction = PlayerPrefs.GetInt("loading" , 0 );
        hintindex = PlayerPrefs.GetInt("hintindex" , 0);
        
        hintText = getHint(hintindex);
        
        hint.text = hintText;
        
        // Example: a stored 11 shows hint 11 and saves 0. The wrap applies only after the
        // increment, so a stored 12 or more shows the fallback hint once.
        hintindex ++;
        
        if(hintindex >= maxhint){
            
            hintindex = 0;
        }

        PlayerPrefs.SetInt("hintindex" , hintindex);
        
        if(direction == 1)
        {

            pg = Application.LoadLevelAsync("GameScene");
        }
        else
        {

            pg = Application.LoadLevelAsync("MainScene");
        }
    }
    
    /// <summary>
    /// Indexes 0 to 11 each have their own hint; every other index, including a negative one,
    /// returns the chat-room message.
    /// </summary>
    public virtual  string getHint (int index) {
        
        return 0 == index? "You can sell your cars under \"My Cars\"" : 
                1 == index? "When reving, tap the throttle to keep the indicator within the green zone.":
                2 == index? "You can bring your car to the next level by upgrading it.":
                3 == index? "Not every car can beat the bosses, it's critical to choose the right car.":
                4 == index? "You can earn free coins by defeating your opponents in multiplayer mode.":
                5 == index? "Remember to upgrade your nitro.": 
                6 == index? "Good grip means better start.":
                7 == index? "The red symbol in the lower right of the dashboard indicates wheelspin.": 
                8 == index? "Shift gear when the indicator hits the green zone.":
                9 == index? "You will earn more daily bonus if you come back everyday.":
                10 == index? "You can change the color of your cars under \"Paint\"." :
                11 == index? "Your will be rewarded a free car for each boss you defeat.":
                    "Everyone speaks their own language.Please speak English when you are talking in the chat room";
    }
    
    public virtual  void Update () {}
    
    public virtual  void OnEnable () {}
    
    public virtual  void Main (){}
}

/*
 * Handles the home menu buttons: each plays the click sound and posts a scene change to race, car
 * dealer, garage, profile or settings.
 */
using UnityEngine;

public class Home1 : MonoBehaviour
{
    public Home1 (){}

    public virtual  void Awake (){}

    public virtual  void Init (){}

    public virtual  void Start (){}

    public virtual  void OnEnable (){}

    public virtual  void onRaceClick (){

        SoundManager.instance.PlayClick();
        new MessageEnterScene(SceneType.RACE);
    }


    public virtual  void onCarDealerClick (){

        SoundManager.instance.PlayClick();

        new MessageEnterScene(SceneType.DEAELER);
    }


    public virtual  void onGarbageClick (){

        SoundManager.instance.PlayClick();

        new MessageEnterScene(SceneType.GARAGE);
    }


    public virtual  void onProfileClick (){

        SoundManager.instance.PlayClick();

        new MessageEnterScene(SceneType.PROFILE);
    }


    public virtual  void onSettingsClick (){

        // Also logs the current anti-aliasing setting before switching to settings.
        Debug.Log(" QualitySettings.antiAliasing........................." + QualitySettings.antiAliasing);

        SoundManager.instance.PlayClick();

        new MessageEnterScene(SceneType.SETTINGS);
    }
    
    public virtual  void Main (){}
}

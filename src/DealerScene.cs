/*
 * Handles the dealer screen's buttons: a brand click resets Brand from the sender's trimmed name,
 * then requests the BRAND scene; back leaves the DEAELER scene.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class DealerScene : MonoBehaviour
{
	public virtual void  Awake ()
	{
	}
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  Init ()
	{
	}
	
	public virtual void  OnEnable ()
	{
	}
	
	public virtual void  onCarDealerBrandClick (GameObject sender)
	{
		SoundManager.instance.PlayClick();
		Brand.resetBrand(sender.name.Trim());
		new MessageEnterScene(SceneType.BRAND);
	}
	
	public virtual void  back ()
	{
		SoundManager.instance.PlayBack();
		new MessageBack(SceneType.DEAELER);
	}
	
	public virtual void  Main (){}
}

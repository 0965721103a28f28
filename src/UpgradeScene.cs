/*
 * Drives the per-car upgrade screen for six upgrade categories, each with installed stages from 0
 * to 5. A category setter, called from OnEnable or from buttonPressed, stores the category in
 * current and switches the picture, title and arrow. reset then reads the selected car and that
 * category's stage from MyCarsManager and refreshes the stage sprites, prices, level hint, stat
 * deltas and button visibility. upgradeItem and removeItem change the stage through MyCarsManager
 * and call reset again. Because reset reads current, a setter must run before it.
 */
using System;
using UnityEngine;

/// <summary>
/// Upgrade categories; the selected one is kept in UpgradeScene.current and passed to MyCarsManager
/// to read or change its stage.
/// </summary>
public enum UpgradType
{
	ENGINE,TURBO,INTAKE,BODY,TIRES,NITOUS
}

[System.Serializable]
public class UpgradeScene : MonoBehaviour {
	
	public UIImageButton installButton;
	public UIImageButton removeButton;
	/// <summary>
	/// Every category setter writes to this sprite, so it must already reference one when OnEnable
	/// first runs.
	/// </summary>
	[HideInInspector]public UISprite image;
	public UIButton engineButton;
	public UIButton turboButton;
	public UIButton intakeButton;
	public UIButton bodyButton;
	public UIButton tiresButton;
	public UIButton nitousButton;
	
	public UILabel levelLabel;
	/// <summary>
	/// Five stage indicators, each lit or dimmed by setLevel according to level.
	/// </summary>
	public UISprite stage1;
	public UISprite stage2;
	public UISprite stage3;
	public UISprite stage4;
	public UISprite stage5;
	
	public UISprite engineArrow;
	public UISprite turboArrow;
	public UISprite intakeArrow;
	public UISprite tiresArrow;
	public UISprite nitousArrow;
	public UISprite bodyArrow;
	
	public UILabel title;
	public UILabel desc;
	
	public UILabel cashPrice;
	public UISprite coinsLabel;
	public UILabel coinsPrice;
	
	/// <summary>
	/// Tells whether buying the next stage would raise the car's level; it is hidden once the
	/// category is maxed.
	/// </summary>
	public UILabel canstay;
	
	RealCar currentCar;
	/// <summary>
	/// Stat changes of the next stage, sent to listeners through MessageCarInfoUpgrade; all three
	/// stay zero when the category is maxed.
	/// </summary>
	int deltaPower = 0;
	int deltaWeight = 0;
	int deltaGirp = 0;
	
	UpgradType current;
	/// <summary>
	/// Installed stage of the selected category, refreshed only by reset.
	/// </summary>
	int level;
	
	/// <summary>
	/// Next-stage item for the selected category, or null when level is 5 or more; upgradeItem
	/// refuses to act while it is null.
	/// </summary>
	UpgradeItem currentItem;
	
	public virtual void Awake () {
		
		
	}
	public virtual void Start ()
	{
	}
	
	public virtual void Init ()
	{
	}
	
	/// <summary>
	/// The screen always reopens on the engine tab, and setEngine runs first because reset reads
	/// current.
	/// </summary>
	public virtual void OnEnable(){
		print ("................................Upgrade onEnable..............");
		setEngine();
		reset();
	}
	

	
	public virtual void reset()
	{
		
		// Car and stage are re-read on every call, so the view follows changes made elsewhere,
		// including install and remove.
		currentCar = MyCarsManager.getMyCar();
		level = MyCarsManager.getLevel (current);
		setLevel();
		new MessageCarInfoChange (currentCar);
		
		deltaPower = 0;
		deltaWeight = 0;
		deltaGirp = 0;
		
		
		
		if(level < 5)
		{
			 currentItem = MyCarsManager.getCarUpdateItem(current) as UpgradeItem;
            deltaPower = currentItem.deltaPower;
            deltaWeight = currentItem.deltaWeight;
            deltaGirp = currentItem.deltaGrip;
			cashPrice.gameObject.SetActive(true);
			coinsLabel.gameObject.SetActive(true);
			coinsPrice.gameObject.SetActive(true);
			canstay.gameObject.SetActive(true);
			cashPrice.text = "$" + currentItem.cash;
			coinsPrice.text = "" + currentItem.gold;
			// The car's accumulated cash plus this item's price is converted to a level. For
			// example, a totalCash of 1000 and a price of 500 pass 1500 to LevelManager; a higher
			// result shows the new level in red, otherwise the current level in white.
			int totalCash = currentCar.totalCash + currentItem.cash;
			int newLevel = LevelManager.get_level_from_xp(totalCash);
			if(newLevel > currentCar.level){
				canstay.text = "Car advances to level " + newLevel;
				canstay.color = new Color(1,0,0);
			}
			else{
				canstay.text = "Car Stays at level "+ currentCar.level;
				canstay.color = new Color(1,1,1);
			}
			
		}
		else
		{
			currentItem = null;
			cashPrice.gameObject.SetActive(false);
			coinsLabel.gameObject.SetActive(false);
			coinsPrice.gameObject.SetActive(false);
			canstay.gameObject.SetActive(false);
		}
		
        // Sent on both branches, so a maxed category broadcasts zero deltas.
        new MessageCarInfoUpgrade(deltaPower,deltaWeight,deltaGirp);
		
		
		// Install is hidden at stage 5 and remove at stage 0, matching the early returns in
		// upgradeItem and removeItem.
		if(level >= 5)
			installButton.gameObject.SetActive(false);
		else
			installButton.gameObject.SetActive(true);
		
		if(level <= 0)
			removeButton.gameObject.SetActive(false);
		else
			removeButton.gameObject.SetActive(true);
		
		
		
		if(current == UpgradType.ENGINE)
			desc.text = "Increases BHP";
		else if(current == UpgradType.TURBO)
			desc.text = "Increases BHP";
		else if(current == UpgradType.INTAKE)
			desc.text = "Increases BHP";
		else if(current == UpgradType.NITOUS)
			if(level == 0)
				desc.text = "Trigger for a 2 second speed boost";
			else if(level == 1)
				desc.text = "Increase boost duration to 3 seconds";
			else if(level == 2)
				desc.text = "50HP JETS";
			else if(level == 3)
				desc.text = "75HP JETS";
			else 
				desc.text = "100HP JETS";
		else if(current == UpgradType.BODY)
			desc.text = "Improves acceleration at the cost of grip";
		else if(current == UpgradType.TIRES)
			desc.text = "Improving tires reduces wheelspin";
		
	}
	
	/// <summary>
	/// Dispatch depends on exact GameObject names, including the spellings "nirous" and "turbox";
	/// an unmatched name keeps the old category but still refreshes the screen.
	/// </summary>
	public virtual void buttonPressed(GameObject sender){
		SoundManager.instance.PlayClick();
		if(sender.name == "body"){
			setBody();
		}
		else if(sender.name == "engine"){
			setEngine();
		}
		else if(sender.name == "intake"){
			setIntake();
		}
		else if(sender.name == "nirous"){
			setNirous();
		}
		else if(sender.name == "tires"){
			setTires();
		}
		else if(sender.name == "turbox"){
			setTurbox();
		}
		reset();
	}

	//install
	public virtual void upgradeItem(){
		if(level >= 5 || currentItem == null)
			return;
		
		// Cash is checked before coins, so only one dialog shows; its second argument is 0 for a
		// cash shortfall and 1 for a coin shortfall.
		if(currentItem.cash > Money.getCash())
			new MessageShowDialog(DialogType.NOT_ENOUGH_MONEY_UPGRADE,0);
		else if(currentItem.gold > Money.getCoins())
			new MessageShowDialog(DialogType.NOT_ENOUGH_MONEY_UPGRADE,1);
		else{
			SoundManager.instance.PlayClick();
			// Both prices are deducted before the change messages go out, so listeners read the
			// new balances.
			Money.addCash( -1 * currentItem.cash);
			Money.addCoins(-1 * currentItem.gold);
			new MessageCoinsChange();
			new MessageCashChange ();
			GeneralStat.upgradeinstalled++;
			GeneralStat.Save ();
			// The stage is raised before reset, so the view shows the next item.
			MyCarsManager.updateItem(current);
			reset();
		}
		
	}
	//remove
	public virtual void removeItem(){
		
		if(level <= 0)
			return;
		
		SoundManager.instance.PlayClick();
		
		// No money is changed on removal in this method.
		MyCarsManager.removeItem(current);
		
		
		reset();
	}
	
	public virtual void disableArrows(){
		// All six arrows are cleared, so only the one the calling setter turns on stays visible.
		engineArrow.gameObject.SetActive(false);
		intakeArrow.gameObject.SetActive(false);
		turboArrow.gameObject.SetActive(false);
		tiresArrow.gameObject.SetActive(false);
		nitousArrow.gameObject.SetActive(false);
		bodyArrow.gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// Each setter changes only the selection and its visuals; prices and stage need a following
	/// reset.
	/// </summary>
	public virtual void setBody(){
		current = UpgradType.BODY;
		image.spriteName = "ke";
		image.MarkAsChanged();
		image.MakePixelPerfect();
		disableArrows();
		bodyArrow.gameObject.SetActive(true);
		title.text = "BODY";
		
	}
	
	public virtual void setEngine(){
		current = UpgradType.ENGINE;
		image.spriteName = "engine";
		image.MarkAsChanged();
		image.MakePixelPerfect();
		disableArrows();
		engineArrow.gameObject.SetActive(true);
		title.text = "ENGINE";
	}
	
	public virtual void setIntake(){
		current = UpgradType.INTAKE;
		image.spriteName = "guan";
		image.MarkAsChanged();
		image.MakePixelPerfect();
		disableArrows();
		intakeArrow.gameObject.SetActive(true);
		title.text = "INTAKE";
	}
	public virtual void setNirous(){
		current = UpgradType.NITOUS;
		image.spriteName = "nos2";
		image.MarkAsChanged();
		image.MakePixelPerfect();
		disableArrows();
		nitousArrow.gameObject.SetActive(true);
		title.text = "NITROUS";
	}
	public virtual void setTires(){
		current = UpgradType.TIRES;
		image.spriteName = "tai";
		image.MarkAsChanged();
		image.MakePixelPerfect();
		disableArrows();
		tiresArrow.gameObject.SetActive(true);
		title.text = "TIRES";
	}
	public virtual void setTurbox(){
		current = UpgradType.TURBO;
		image.spriteName = "feng";
		image.MarkAsChanged();
		image.MakePixelPerfect();
		disableArrows();
		turboArrow.gameObject.SetActive(true);
		title.text = "TURBO";
	}

	public virtual void setLevel ()
	{
		levelLabel.text = "Stage " + level;
		// Stage N is lit when level exceeds N-1; at level 3, stages 1 to 3 are lit and stages 4
		// and 5 use the "-" sprites.
		if(level > 0)
			stage1.spriteName = "stage1";
		else
			stage1.spriteName = "stage1-";
		
		if(level > 1)
			stage2.spriteName = "stage2";
		else
			stage2.spriteName = "stage2-";
		
		if(level > 2)
			stage3.spriteName = "stage3";
		else
			stage3.spriteName = "stage3-";
		
		if(level > 3)
			stage4.spriteName = "stage4";
		else
			stage4.spriteName = "stage4-";
		if(level > 4)
			stage5.spriteName = "stage5";
		else
			stage5.spriteName = "stage5-";
		
		stage1.MarkAsChanged();
		stage2.MarkAsChanged();
		stage3.MarkAsChanged();
		stage4.MarkAsChanged();
		stage5.MarkAsChanged();
	}
	
	public virtual void back ()
	{
		SoundManager.instance.PlayBack();
		new MessageBack(SceneType.UPGRADE);
	}
	
	public virtual void Main () {

	}
	

}

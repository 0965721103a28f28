/*
 * Keeps the player's garage as static state mirrored in PlayerPrefs. The key "mycars" holds the
 * JSON car list, "mycarid" the selected car's id and "carid" the next id to hand out. init must
 * run first, because it reloads the list and reselects the saved car, falling back to the first
 * car. Selection changes update myCarIndex and myCar together. Upgrade and color changes edit
 * myCar and then rewrite the stored list.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class MyCarsManager{
	
	static int myCarIndex;
	static UnityScript.Lang.Array myCarList = new UnityScript.Lang.Array();
	static RealCar myCar;
	
	static int carid;
	
	static public void init(){
		myCarList = new UnityScript.Lang.Array();
		resetMyCar();
		carid = PlayerPrefs.GetInt("carid", 1);
		
		// If the saved id matches no car, the code falls through and selects the first car. If the
		// list is empty, myCar keeps its previous value.
		if(PlayerPrefs.HasKey("mycarid")){
			int id = PlayerPrefs.GetInt("mycarid", 1);
			int len = myCarList.length;
			for(int i = 0; i < len; i++){
				RealCar car = (RealCar)myCarList[i];
				if(car.id == id){
					myCarIndex = i;
					myCar = car;
					return;
				}
			}
		}
		
		if(myCarList.Count > 0){
			myCarIndex = 0;
			myCar = (RealCar)myCarList[myCarIndex];	
		}
	}
	
	
	
	static public void resetMyCar(){
		myCarList.Clear();
		// A missing key yields "[]", so the loop below sees an empty list.
		string mycarString = PlayerPrefs.GetString("mycars","[]");
		
		
		Debug.Log("mycars ..................................." + mycarString);
		
		ArrayList mycarList = MiniJSON.jsonDecode(mycarString) as ArrayList;
		Console.WriteLine(mycarList);
		foreach(object entry in mycarList){
			Hashtable carHash = entry as Hashtable;
			RealCar rc = new RealCar(carHash);
			myCarList.Push(new RealCar(carHash));
		}
		
	}
	
	static public RealCar getMyCar(){
		return myCar;
	}
	
	static public RealCar getCar(int index){
		return (RealCar)myCarList[index];
	}
	
	static public int getMayCarIndex(){
		return myCarIndex;
	}
	
	static public int getCarID(int index){
		RealCar rc = (RealCar)myCarList[index];
		return rc.id;
	}
	
	static public int getCarNumber(){
		return myCarList.Count;
	}
	
	static public void setMyCarIndex(int index){
		myCarIndex = index;
		myCar = (RealCar)myCarList[myCarIndex];
		PlayerPrefs.SetInt("mycarid", myCar.id);
		PlayerPrefs.Save();
	}
	
	static public void addCar(int carindex){
		
		// Ids come from a persisted counter that starts at 1, so ids of removed cars are not
		// handed out again.
		RealCar rc = new RealCar(carindex);
		rc.id = carid;
		carid ++;
		PlayerPrefs.SetInt("carid", carid);
		
		myCarList.Push(rc);
		
		saveCarInfo();
		
		PlayerPrefs.Save();
	}
	
	static public void removeCar(RealCar car){
		myCarList.Remove(car);
		
		saveCarInfo();
		
		
		// Selection moves one step left after a removal unless it is already at 0. For example,
		// index 2 becomes 1.
		if(myCarIndex >0)
			myCarIndex --;
		myCar = (RealCar)myCarList[myCarIndex];
		
		PlayerPrefs.SetInt("mycarid", myCar.id);
		
		PlayerPrefs.Save();
	}
	
	static public void saveCarInfo(){
		UnityScript.Lang.Array mycarString = new UnityScript.Lang.Array();
		mycarString.Push("[");
		
		// first turns true after the first entry, so commas go only between entries, and two cars
		// give "[a,b]".
		bool first = false;
		foreach(object o in myCarList){
			RealCar car = o as RealCar;
			if(first) mycarString.Push(",");
			first = true;
			mycarString.Push(car.toJson());
		}
		mycarString.Push("]");
		
		// Only sets the key. addCar and removeCar call PlayerPrefs.Save afterwards.
		PlayerPrefs.SetString("mycars", mycarString.join(String.Empty));
	}
	
	static public bool hasLeftCar(){
		// Returns true only when the index is above 0. moveLeftCar relies on callers checking this
		// first, and moveRightCar relies on hasRightCar in the same way.
		return myCarIndex <=0? false: true;
	}
	
	static public void moveLeftCar(){
		myCarIndex --;
		myCar = (RealCar)myCarList[myCarIndex];
		PlayerPrefs.SetInt("mycarid", myCar.id);
		PlayerPrefs.Save();
	}
	
	static public bool hasRightCar(){
		return myCarIndex >= myCarList.Count - 1? false : true;
	}
	
	static public void moveRightCar(){
		myCarIndex ++;
		myCar = (RealCar)myCarList[myCarIndex];
		PlayerPrefs.SetInt("mycarid", myCar.id);
		PlayerPrefs.Save();
	}
	
	static public void updateItem(UpgradType type){
		myCar.updateItem(type);
		saveCarInfo();
	}
	
	static public void removeItem(UpgradType type){
		myCar.removeItem(type);
		saveCarInfo();
	}
	
	static public int getLevel(UpgradType type){
		return myCar.getLevel(type);
	}
	
	static public object getCarUpdateItem(UpgradType type){
		return myCar.getUpdateItem(type, getLevel(type));
	}
	
	static public object getCarUpdateItem(UpgradType type, int l){
		return myCar.getUpdateItem(type, l);
	}
	
	static public void changeColor(int index){
		myCar.color = index;
		saveCarInfo();
	}
	
}

/*
 * Holds a flat table of cash prizes, four per level, and looks one up by level and stage. Init
 * must run before getCash, because the table is empty until Init fills it. getCoins ignores its
 * arguments and always returns zero.
 */
using UnityEngine;

[System.Serializable]
public class MultiPlayerBonus : MonoBehaviour {
	
	static public UnityScript.Lang.Array cash;
	
	public static float getCash(int level, int stage, MILETYPE mieltype){
		// Each level takes four slots, so the index is (level - 1) * 4 + stage. For example, level
		// 2 and stage 1 give index 5, which is 1000. The ten rows cover levels 1 to 10 with stages
		// 0 to 3.
		float p = System.Convert.ToSingle(cash[(level -1) * 4 + stage]);
		// Rounds fractional entries down, so 787.6923 becomes 787.
		p = Mathf.Floor(p);
		return p;
	}
	
	public static int getCoins(int level, int stage, MILETYPE miletype){
		return 0;		
	}
	
	public static void Init(){
		// Builds a new table instead of appending, so calling Init again does not duplicate
		// entries.
		cash = new UnityScript.Lang.Array();
				  
		cash.Push(256);
		cash.Push(400);
		cash.Push(600);
		cash.Push(2460);
		
		cash.Push(640);
		cash.Push(1000);
		cash.Push(1500);
		cash.Push(6150);
		
		cash.Push(787.6923f);
		cash.Push(1230.7693f);
		cash.Push(1846.1538f);
		cash.Push(7569.231f);
		
		cash.Push(1109.3334f);
		cash.Push(1733.3334f);
		cash.Push(2600);
		cash.Push(10660);
		
		cash.Push(2240);
		cash.Push(3500);
		cash.Push(5250);
		cash.Push(21525);
		
		cash.Push(2560);
		cash.Push(4000);
		cash.Push(6000);
		cash.Push(24600);
		
		cash.Push(3840);
		cash.Push(6000);
		cash.Push(9000);
		cash.Push(36900);
		
		
		cash.Push(55552);
		cash.Push(86800);
		cash.Push(130200);
		cash.Push(533820);
		
		cash.Push(17920);
		cash.Push(28000);
		cash.Push(42000);
		cash.Push(172200);
		
		cash.Push(128000);
		cash.Push(200000);
		cash.Push(300000);
		cash.Push(1230000);
	}
}

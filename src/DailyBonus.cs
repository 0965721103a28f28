/*
 * Tracks a consecutive-day login bonus and shows it in a three-slot dialog. Awake loads the last
 * login time, streak day and collected flag from PlayerPrefs once per process, then getBonus
 * decides whether a new day began and whether the streak continues, and saves the result. Start
 * reads that shared static state to hide the dialog or fill the slots, and okButton pays out the
 * current day's amounts and marks them collected.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class DailyBonus : MonoBehaviour
{
	[NonSerialized]
	public static Money instance;
	
	[NonSerialized]
	public static int instanceCount;
	
	private CashNumber cashScrpit;
	
	/// <summary>
	/// Cap on the streak; getBonus never raises bonusday above it.
	/// </summary>
	[NonSerialized]
	private static int max_day = 3;
	
	/// <summary>
	/// Set once Awake has loaded prefs and run getBonus, so later instances skip both and reuse the
	/// static state.
	/// </summary>
	[NonSerialized]
	private static bool hasInit;
	
	/// <summary>
	/// Holds ticks when read from "llt" in Awake, but seconds after getBonus updates it; it is
	/// scaled back to ticks before saving.
	/// </summary>
	[NonSerialized]
	private static long lastlogintime;
	
	[NonSerialized]
	private static int bonusday;
	
	[NonSerialized]
	private static bool hascollect;
	
	public GameObject dialog;
	
	public UISprite bg1_1;
	public UISprite bg1_2;
	public UISprite bg1_3;
	public UISprite cashlabel1;
	public UISprite coinslable1;
	public UILabel cashnumber1;
	public UILabel coinsnumber1;

	public UISprite bg2_1;
	public UISprite bg2_2;
	public UISprite bg2_3;
	public UISprite cashlabel2;
	public UISprite coinslable2;
	public UILabel cashnumber2;
	public UILabel coinsnumber2;

	public UISprite bg3_1;
	public UISprite bg3_2;
	public UISprite bg3_3;
	public UISprite cashlabel3;
	public UISprite coinslable3;
	public UILabel cashnumber3;
	public UILabel coinsnumber3;
	
	public UILabel totalcashnumber;
	public UILabel totalcoinsnumber;
	
	private int cashBonus;
	private int coinsBonus;
	
	public long t = 10000000L;
	
	/// <summary>
	/// Day 1 gives 2000 and day 2 gives 3000; day 3 and any other value, including 0, give 4000.
	/// </summary>
	public static int  getCashBonus (int day)
	{
		if (day == 1)
		{
			return 2000;
		}
		if (day == 2)
		{
			return 3000;
		}
		if (day == 3)
		{
			return 4000;
		}
		return 4000;
	}
	
	/// <summary>
	/// Same shape as getCashBonus: 10, 15, then 20 for day 3 or any other value.
	/// </summary>
	public static int  getCoinsBonus (int day)
	{
		if (day == 1)
		{
			return 10;
		}
		if (day == 2)
		{
			return 15;
		}
		if (day == 3)
		{
			return 20;
		}
		return 20;
	}
	
	
	
	public static int  getCoinsBonus ()
	{
		return getCoinsBonus(bonusday);
	}
	
	public static int  getCashBonus ()
	{
		return getCashBonus(bonusday);
	}
	
	/// <summary>
	/// getBonus passes the midnight of the last login as m_last_open_time, so this is true once
	/// m_now is more than 86400 seconds past that midnight; a non-positive time always counts as
	/// new.
	/// </summary>
	public virtual bool  is_new_day (long m_now, long start_day, long m_last_open_time)
	{
		long next_day;
		if (m_last_open_time <= 0L)
		{
			return true;
		}
		else
		{
			next_day = m_last_open_time + 86400;
			Debug.Log("DailyBounsData is_new_day: " + m_last_open_time + " " + next_day + " " + m_now);
		}
		return m_now > next_day;
	}
	
	/// <summary>
	/// The streak holds while m_now is at most 90000 seconds past one day after the last login's
	/// midnight, that is within 176400 seconds of it; a non-positive time breaks it.
	/// </summary>
	public virtual bool  is_continue_day (long m_now, long start_day, long m_last_open_time)
	{
		if (m_last_open_time <= 0L)
		{
			return false;
		}
		long next_day = start_day + 86400L;
		long last_day = m_last_open_time + 86400L;
		Debug.Log("DailyBounsData is_continue_day: " + next_day + " " + last_day + " " + m_now);
		return m_now - last_day > 90000L ? false : true;
	}
	
	/// <summary>
	/// Example: last login on day D at 10:00, so start_day is that midnight S. At 09:00 on D+1, now
	/// is S+118800, past S+86400, so a new day, and 118800-86400 = 32400 ≤ 90000, so the streak
	/// advances. At 09:00 on D+3, now is S+291600 and 205200 &gt; 90000, so bonusday resets to 1.
	/// </summary>
	public virtual void  getBonus ()
	{		
		long start_day = 0;
		
		System.DateTime time = System.DateTime.Now;
		System.DateTime todayMidnight = new System.DateTime(time.Year, time.Month, time.Day, 0, 0, 0, 0);
		
		// The field t is 10,000,000, the number of DateTime ticks in one second, so lasttime is
		// today's local midnight in whole seconds. The integer division stays in long, as a float
		// holds these counts only to about an hour.
		long lasttime = todayMidnight.Ticks / this.t;
		Debug.Log("DailyBounsData lastlogintime: " + todayMidnight + " " + lasttime);
		
		long now = time.Ticks / this.t;
		Debug.Log("DailyBounsData now: " + time + " " + now);
		
		int dayBonus = bonusday;
		
		if (lastlogintime > 0L)
		{
			// The stored value is in ticks, so it goes straight to the DateTime constructor;
			// truncating to midnight makes every login that day count the same.
			System.DateTime lastLogin = new System.DateTime(lastlogintime);
			System.DateTime lastLoginMidnight = new System.DateTime(lastLogin.Year, lastLogin.Month, lastLogin.Day, 0, 0, 0, 0);
			start_day = lastLoginMidnight.Ticks / this.t;
			Debug.Log("DailyBounsData start_day: " + lastLoginMidnight + " " + start_day);
			if (is_new_day(now, lasttime, start_day))
			{				
				Debug.Log("DailyBounsData in new day");
				if (is_continue_day(now, lasttime, start_day))
				{
					// The streak stays at max_day instead of wrapping, so day 3 and later keep
					// paying the day 3 amounts.
					if (dayBonus + 1 > max_day)
						dayBonus = max_day;
					else
						dayBonus++;
				}
				else
				{
					dayBonus = 1;
				}
				// Clearing hascollect with the new bonusday makes Start show the dialog for this
				// day; saving "hcdb" as 0 keeps it pending across launches until okButton runs.
				lastlogintime = now;
				bonusday = dayBonus;
				hascollect = false;
				PlayerPrefs.SetString("llt", string.Empty + (lastlogintime * this.t));
				PlayerPrefs.SetInt("bd", bonusday);
				PlayerPrefs.SetInt("hcdb", 0);
				PlayerPrefs.Save();
			}
			else
			{
				Debug.Log("DailyBounsData not new day");
			}
		}
		else
		{			
			// First run: saves now as ticks with day 1 marked collected, but leaves the statics as
			// Awake loaded them, so hascollect stays true and no dialog appears this launch.
			PlayerPrefs.SetString("llt", string.Empty + (now * this.t));
			PlayerPrefs.SetInt("bd", 1);
			PlayerPrefs.SetInt("hcdb", 1);
			PlayerPrefs.Save();
		}
		
	}
	
	public virtual void  Awake ()
	{
		if (hasInit)
		{
			return;
		}
		// A missing "llt" parses from "0", which getBonus treats as a first run; a missing "hcdb"
		// counts as collected.
		lastlogintime = long.Parse(PlayerPrefs.GetString("llt", "0"));
		bonusday = PlayerPrefs.GetInt("bd", 0);
		if (PlayerPrefs.GetInt("hcdb", 1) == 0)
		{
			hascollect = false;
		}
		else
		{
			hascollect = true;
		}
		getBonus();
		hasInit = true;
	}
	
	/// <summary>
	/// Relies on Awake having set the statics. Each slot shows its base sprite bg*_1, the current
	/// day adds bg*_2, and days not yet reached show bg*_3 with amounts hidden; the totals show
	/// only the current day's amounts, not a sum.
	/// </summary>
	public virtual void  Start ()
	{
		if (hascollect)
		{
			dialog.active = false;
		}
		else
		{
			dialog.active = true;
			if (bonusday == 1)
			{
				cashBonus = getCashBonus(bonusday);
				coinsBonus = getCoinsBonus(bonusday);
				bg1_1.active = true;
				bg1_2.active = true;
				bg1_3.active = false;
				cashlabel1.active = true;
				coinslable1.active = true;
				cashnumber1.active = true;
				cashnumber1.text = string.Empty + getCashBonus(bonusday);
				coinsnumber1.active = true;
				coinsnumber1.text = string.Empty + getCoinsBonus(bonusday);
				
				bg2_1.active = true;
				bg2_2.active = false;
				bg2_3.active = true;
				cashlabel2.active = false;
				coinslable2.active = false;
				cashnumber2.active = false;
				coinsnumber2.active = false;
				
				bg3_1.active = true;
				bg3_2.active = false;
				bg3_3.active = true;
				cashlabel3.active = false;
				coinslable3.active = false;
				cashnumber3.active = false;
				coinsnumber3.active = false;
				
				totalcashnumber.text = string.Empty + getCashBonus(bonusday);
				totalcoinsnumber.text = string.Empty + getCoinsBonus(bonusday);
			}
			else
			{
				if (bonusday == 2)
				{
					bg1_1.active = true;
					bg1_2.active = false;
					bg1_3.active = false;
					cashlabel1.active = true;
					coinslable1.active = true;
					cashnumber1.active = true;
					cashnumber1.text = string.Empty + getCashBonus(1);
					coinsnumber1.active = true;
					coinsnumber1.text = string.Empty + getCoinsBonus(1);
					
					bg2_1.active = true;
					bg2_2.active = true;
					bg2_3.active = false;
					cashlabel2.active = true;
					coinslable2.active = true;
					cashnumber2.active = true;
					cashnumber2.text = string.Empty + getCashBonus(bonusday);
					coinsnumber2.active = true;
					coinsnumber2.text = string.Empty + getCoinsBonus(bonusday);
					
					bg3_1.active = true;
					bg3_2.active = false;
					bg3_3.active = true;
					cashlabel3.active = false;
					coinslable3.active = false;
					cashnumber3.active = false;
					coinsnumber3.active = false;
					totalcashnumber.text = string.Empty + getCashBonus(bonusday);
					totalcoinsnumber.text = string.Empty + getCoinsBonus(bonusday);
				}
				else
				{
					if (bonusday == 3)
					{
						bg1_1.active = true;
						bg1_2.active = false;
						bg1_3.active = false;
						cashlabel1.active = true;
						coinslable1.active = true;
						cashnumber1.active = true;
						cashnumber1.text = string.Empty + getCashBonus(1);
						coinsnumber1.active = true;
						coinsnumber1.text = string.Empty + getCoinsBonus(1);
						
						bg2_1.active = true;
						bg2_2.active = false;
						bg2_3.active = false;
						cashlabel2.active = true;
						coinslable2.active = true;
						cashnumber2.active = true;
						cashnumber2.text = string.Empty + getCashBonus(2);
						coinsnumber2.active = true;
						coinsnumber2.text = string.Empty + getCoinsBonus(2);
						
						bg3_1.active = true;
						bg3_2.active = true;
						bg3_3.active = false;
						cashlabel3.active = true;
						coinslable3.active = true;
						cashnumber3.active = true;
						cashnumber3.text = string.Empty + getCashBonus(bonusday);
						coinsnumber3.active = true;
						coinsnumber3.text = string.Empty + getCoinsBonus(bonusday);
						
						totalcashnumber.text = string.Empty + getCashBonus(bonusday);
						totalcoinsnumber.text = string.Empty + getCoinsBonus(bonusday);
						
					}
				}
			}
		}
	}
	
	public virtual void  Init ()
	{
	}
	
	public virtual void  OnEnable ()
	{
	}
	
	/// <summary>
	/// Pays the amounts for the static bonusday, so it must follow getBonus; the two message
	/// objects are created only after Money has been updated.
	/// </summary>
	public virtual void  okButton ()
	{
		SoundManager.instance.PlayClick();
		dialog.active = false;
		hascollect = true;
		Money.addCash(getCashBonus());
		Money.addCoins(getCoinsBonus());
		PlayerPrefs.SetInt("hcdb", 1);
		PlayerPrefs.Save();
		new MessageCoinsChange();
		new MessageCashChange();
	}
	
	public virtual void  Main (){}
}

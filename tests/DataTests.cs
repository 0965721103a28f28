/*
 * xUnit facts that pin the game's data tables and saves: XP levels, opponent and prize tables,
 * stats and owned cars read back through PlayerPrefs, the cash floor, GameInfo JSON, and the
 * first-generation Car, Inventory and CarStats. The first three facts begin with Session.Start();
 * the last builds its objects without it.
 */
using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>Job 22: the data tables and saves.</summary>
public class DataTests
{
	[Fact]
	public void LevelsFollowTheXpThresholds()
	{
		Session.Start();
		Assert.Equal(1, LevelManager.get_level_from_xp(0));
		Assert.Equal(1, LevelManager.get_level_from_xp(29999));
		Assert.Equal(2, LevelManager.get_level_from_xp(30000));
		Assert.Equal(3, LevelManager.get_level_from_xp(90000));
		Assert.Equal(11, LevelManager.get_level_from_xp(9000000));
		// Negative XP is pinned to level 9, not to the lowest level.
		Assert.Equal(9, LevelManager.get_level_from_xp(-1));
		// get_xp_from_level(2) gives 80000, not the 30000 at which get_level_from_xp enters level
		// 2, so the two methods are not inverses.
		Assert.Equal(80000, (int)LevelManager.get_xp_from_level(2));
	}

	[Fact]
	public void OpponentAndPrizeTablesGiveEachLevelItsRaces()
	{
		Session.Start();
		QuickRaceOppoentInit.init();
		QuickRaceBonus.Init();
		MultiPlayerBonus.Init();
		var boss = (RealCar)QuickRaceOppoent.getOppoent(2, 3);
		// The whole opponent record at level 2, slot 3 is fixed, while the one at level 1, slot 0
		// is only bounded by a skill of 0 to 6.
		Assert.Equal("{\"id\":-1,\"i\":14,\"c\":-1,\"i0\":1,\"i1\":5,\"i2\":4,\"i3\":5,\"i4\":0,\"i5\":0}", boss.toJson());
		var regular = (RealCar)QuickRaceOppoent.getOppoent(1, 0);
		Assert.InRange(regular.skill, 0, 6);
		Assert.Equal(246f, QuickRaceBonus.getCash(1, 0, MILETYPE.MILE_QUARTER));
		Assert.Equal(3587f, QuickRaceBonus.getCash(2, 3, MILETYPE.MILE_HALF));
		Assert.Equal(787f, MultiPlayerBonus.getCash(3, 0, MILETYPE.MILE_QUARTER));
		Up_p.init();
		Assert.Equal(13.8f, Up_p.timeAfter[3]);
		Assert.Equal("com.zenvilin.dragracing3d1.coins54000", StoreItems.coin5);
	}

	[Fact]
	public void SavesReadBackToTheSameValues()
	{
		Session.Start();
		GeneralStat.win = 4;
		GeneralStat.best4time = 12.25f;
		GeneralStat.Save();
		GeneralStat.win = 0;
		// win is zeroed first, so the 4 read after init() can only come from the saved prefs.
		GeneralStat.init();
		Assert.Equal(4, GeneralStat.win);
		Assert.Equal(12.25f, GeneralStat.best4time);

		int before = MyCarsManager.getCarNumber();
		MyCarsManager.addCar(5);
		MyCarsManager.setMyCarIndex(MyCarsManager.getCarNumber() - 1);
		MyCarsManager.updateItem(UpgradType.TIRES);
		MyCarsManager.changeColor(2);
		PlayerPrefs.Save();
		MyCarsManager.init();
		RealCar car = MyCarsManager.getMyCar();
		Assert.Equal(before + 1, MyCarsManager.getCarNumber());
		Assert.Equal(5, car.index);
		Assert.Equal(2, car.color);
		Assert.Equal(1, car.i4);

		Money.setCash(100);
		Money.addCash(-250);
		// Cash floors at zero rather than reaching -150, and the floored value is also what lands
		// under the "cash" key.
		Assert.Equal(0, Money.getCash());
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));

		var info = new GameInfo(0, MILETYPE.MILE_HALF, new RealCar(3), car, 5, 700, 2);
		var json = (Hashtable)MiniJSON.jsonDecode(info.toJson());
		// MiniJSON gives numbers back as doubles, so the half mile reads 1.0 under "l" and the
		// fifth argument reads 5.0 under "s".
		Assert.Equal(1.0, json["l"]);
		Assert.Equal(5.0, json["s"]);
		Assert.Equal(3, new RealCar((Hashtable)json["o"]).index);
		Assert.Equal(car.toJson(), new RealCar((Hashtable)json["m"]).toJson());
		var stored = new GameInfo(4, 1, car, car, 0, new UnityScript.Lang.Array(), new UnityScript.Lang.Array(), 0, 0, 0, 0);
		Assert.Contains("\"g\":4,\"l\":1,", stored.toJson());
	}

	[Fact]
	public void FirstGenerationRecordsKeepTheirLevels()
	{
		var car = new Car(2);
		car.Upgrade("engineLevel");
		car.Upgrade("engineLevel");
		car.Upgrade("bodyLevel");
		car.Downgrade("wheelLevel");
		car.owned = false;
		var read = new Car(2);
		read.ReadFromString(car.ToString());
		Assert.Equal(2, read.GetCarLevel());
		Assert.Equal(1, read.bodyLevel);
		Assert.Equal(-1, read.wheelLevel);
		Assert.False(read.owned);

		var inventory = new Inventory();
		inventory.SellCar(3);
		Assert.False(inventory.HasCar(3));
		inventory.BuyCar(3);
		Assert.True(inventory.HasCar(3));
		Assert.Equal(0, inventory.GetCar(3).engineLevel);
		Assert.Equal("test string", Data.GetTestString());

		var stats = new CarStats();
		// Torque is 250 at speed 4 and peaks at 392 at peakTorqueSpeed, while speed 100 gives
		// about 336.6, compared to one decimal place.
		Assert.Equal(250f, stats.torque(4f));
		Assert.Equal(392f, stats.torque(stats.peakTorqueSpeed));
		Assert.Equal(336.6f, stats.torque(100f), 1);
		// After SetGearPos(6) the ratio is 0.793, and speed 400 then gives zero torque.
		stats.SetGearPos(6);
		Assert.Equal(0.793f, stats.GetGearRatio());
		Assert.Equal(0f, stats.torque(400f));
		Assert.Equal(21.4f, stats.MaxSpeedAtGearPos(1), 1);
	}
}

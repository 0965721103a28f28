/*
 * Checks game rules in-process rather than through the host. Session.Start resets the engine,
 * objects are built directly, and Session.Frames advances updates so that queued messages and
 * coroutines run. Car builds a car under an inactive parent and registers the Listener before
 * SetCar, so activation and one frame start it with its RealCar already set. Drop destroys the
 * whole root of a test object.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: car figures, shift ratings, the opponent's skill and cheat,
/// message delivery, the career table, daily bonus days and multiplayer bets.</summary>
public class RuleTests
{
	/// <summary>
	/// Counts GearShifted messages and keeps the last state. _test adds one step before its yield
	/// and one after it, so steps reads 1 after the first frame and 2 after the next.
	/// </summary>
	public class Listener : MonoBehaviour
	{
		public int shifts, state, steps;
		void _GearShifted(MessageGearShifted msg) { shifts++; state = msg.state; }
		IEnumerator _test() { steps++; yield return null; steps++; }
	}

	/// <summary>A car in a race, started by the engine.</summary>
	static (Vehicle, VehicleInterface, Listener) Car(string tag, int index = 2)
	{
		Session.Start();
		var parent = new GameObject("cars");
		parent.SetActive(false);
		var go = new GameObject("car") { tag = tag };
		go.transform.parent = parent.transform;
		var vehicle = go.AddComponent<Vehicle>();
		var driver = go.AddComponent<VehicleInterface>();
		var listener = go.AddComponent<Listener>();
		Messenger.instance.Listen("GearShifted", listener);
		vehicle.SetCar(new RealCar(index));
		parent.SetActive(true);
		Session.Frames(1);
		vehicle.model = go.transform;
		return (vehicle, driver, listener);
	}

	static void Drop(Component c) => Object.DestroyImmediate(c.transform.root.gameObject);

	[Fact]
	public void InstalledStagesChangeTheFiguresPriceAndLevel()
	{
		Session.Start();
		var car = new RealCar(2);
		float power = car.power, weight = car.weight, grip = car.grip;
		car.updateItem(UpgradType.ENGINE);
		car.updateItem(UpgradType.BODY);
		car.updateItem(UpgradType.TIRES);
		// Each engine stage adds (int)(maxPower × 0.04). One stage each of engine, body and tires
		// at 542 apiece makes the price 13550 + 1626 = 15176.
		Assert.Equal(power + (int)(car.car.maxPower * 0.04f), car.power, 3);
		Assert.True(car.weight < weight);
		Assert.True(car.grip > grip);
		Assert.Equal(13550 + 3 * 542, car.price);
		Assert.Equal(car.price, car.totalCash);
		for (int i = 0; i < 7; i++)
			car.updateItem(UpgradType.ENGINE);
		// Eight engine stages in total leave i0 at 5. Two body removals after one install leave i3
		// at 0 rather than negative.
		Assert.Equal(5, car.i0);
		Assert.Equal(LevelManager.get_level_from_xp(car.price), car.level);
		car.removeItem(UpgradType.BODY);
		car.removeItem(UpgradType.BODY);
		Assert.Equal(0, car.i3);
		Assert.False(car.hasNiro);
		car.updateItem(UpgradType.NITOUS);
		Assert.True(car.hasNiro);
		// A JSON round trip must reproduce both the JSON and the price.
		var read = new RealCar((Hashtable)MiniJSON.jsonDecode(car.toJson()));
		Assert.Equal(car.toJson(), read.toJson());
		Assert.Equal(car.price, read.price);
		var rig = new GameObject("rig").AddComponent<Vehicle>();
		rig.OfflineDebug(new RealCar(34), true);
		Assert.Equal(6, rig.topGear);
		Drop(rig);
	}

	[Fact]
	public void ShiftsAreRatedAgainstTheGearsBandsAndOnlyPerfectOnesCount()
	{
		var (v, driver, heard) = Car("Player");
		v.rpm = v.maxTorqueRPM + 500;
		driver.StartRace();
		Assert.Equal(1, v.gear);
		Assert.True(v.pstart);
		int[] expected = { 2, 1, 3, 0 };
		// The rpm values are set just above or below each gear's bands, giving the states 2, 1, 3
		// and 0. Of these, only the one state-2 shift raises pshiftNum, to 1.
		float[] rpm = { v.optimalShiftRPMlower[0] + 10, v.optimalShiftRPMlower[1] - 10, v.optimalShiftRPMupper[2] + 10, v.optimalShiftRPMlower2[3] - 10 };
		for (int i = 0; i < 4; i++)
		{
			v.rpm = rpm[i];
			driver.UpShift();
			Session.Frames(1);
			Assert.Equal(expected[i], heard.state);
		}
		Assert.Equal(5, v.gear);
		Assert.Equal(5, v.topGear);
		Assert.Equal(1, v.pshiftNum);
		driver.DownShift();
		Assert.Equal(4, v.gear);
		// Shifts still reads 4 here, because no frame has passed since the downshift.
		Assert.Equal(4, heard.shifts);
		Drop(v);
	}

	[Fact]
	public void NitrousFiresOnceAndOnlyWhenInstalled()
	{
		var (v, driver, _) = Car("Opponent");
		// Without a nitrous stage, Nitro does nothing. With i5 set, resetCarInfo and Init are
		// needed before Nitro fires. It does not fire again after the flag is cleared.
		driver.Nitro();
		Assert.False(v.nitro);
		v.realCar.i5 = 1;
		v.realCar.resetCarInfo();
		v.Init();
		driver.Nitro();
		Assert.True(v.nitro);
		v.nitro = false;
		driver.Nitro();
		Assert.False(v.nitro);
		Drop(v);
	}

	[Fact]
	public void TheOpponentShiftsEarlierWithSkillAndIsWeakerUnderTheCheat()
	{
		var (v, _, _) = Car("Opponent");
		// At maxTorqueRPM the torque equals maxTorque. Under the cheat it is 0.9 of that.
		Assert.Equal(v.maxTorque, v.CalcEngineTorque(v.maxTorqueRPM), 2);
		GameManager.instance.SetCheat(true);
		Assert.Equal(v.maxTorque * 0.9f, v.CalcEngineTorque(v.maxTorqueRPM), 2);
		GameManager.instance.SetCheat(false);
		foreach (var (skill, shifted) in new[] { (1, false), (2, true) })
		{
			v.gear = 1;
			v.rpmAsync = false;
			v.skill = skill;
			// At 300 rpm below the first gear's optimal shift point, skill 1 stays in gear and
			// skill 2 shifts up.
			v.rpm = v.optimalShiftRPM[0] - 300;
			v.Drive();
			Assert.Equal(shifted ? 2 : 1, v.gear);
		}
		Drop(v);
	}

	[Fact]
	public void MessagesReachEachActiveListenerOnceInOrder()
	{
		Session.Start();
		var listener = new GameObject("listener").AddComponent<Listener>();
		Messenger.instance.Listen("GearShifted", listener);
		// Listening twice still delivers each message once: two messages give shifts 2 and the
		// last state, 3.
		Messenger.instance.Listen("GearShifted", listener);
		Messenger.instance.Listen("test", listener.gameObject);
		new MessageGearShifted(1);
		new MessageGearShifted(3);
		new MessageTest();
		Session.Frames(1);
		Assert.Equal(2, listener.shifts);
		Assert.Equal(3, listener.state);
		Assert.Equal(1, listener.steps);
		Session.Frames(1);
		Assert.Equal(2, listener.steps);
		// An inactive listener gets nothing, and a destroyed one causes no exception.
		listener.gameObject.SetActive(false);
		new MessageGearShifted(2);
		Session.Frames(1);
		Assert.Equal(2, listener.shifts);
		Object.DestroyImmediate(listener.gameObject);
		int exceptions = Engine.exceptions;
		new MessageGearShifted(2);
		Session.Frames(1);
		Assert.Equal(exceptions, Engine.exceptions);
	}

	[Fact]
	public void TheCareerRacesEachLevelsTiersAndEndsWithItsBoss()
	{
		Session.Start();
		CarrerManager.init();
		// Level 0, task 12 is a boss in car index 7 that pays 2050. Level index 2, race 5 is level
		// 3 with taskid 31, and its driver skill equals the car's.
		Carrer boss = CarrerManager.getOneCarrer(0, 12);
		Assert.Equal(7, boss.car.index);
		Assert.Equal(2050, boss.bonuscash);
		Carrer race = CarrerManager.getOneCarrer(2, 5);
		Assert.Equal(3, race.level);
		Assert.Equal(31, race.taskid);
		Assert.Equal(race.car.skill, race.driverSkill);
		Assert.Equal((int)RACETYPE.CARRER, race.gametype);
		Assert.Equal(3587, CarrerManager.getStagePrice(2));
	}

	[Fact]
	public void DailyBonusDaysAndMultiplayerBetsFollowTheirTables()
	{
		Session.Start();
		var holder = new GameObject("holder");
		// The holder stays inactive, so the components are only used through their methods.
		holder.SetActive(false);
		var bonus = holder.AddComponent<DailyBonus>();
		// With the last time at 1000, a time of 86400 is not yet a new day and 87401 is. The
		// streak holds through 87400 + 90000 = 177400 and breaks at 177401.
		Assert.True(bonus.is_new_day(1000, 0, 0));
		Assert.False(bonus.is_new_day(86400, 0, 1000));
		Assert.True(bonus.is_new_day(87401, 0, 1000));
		Assert.True(bonus.is_continue_day(87400 + 90000, 0, 1000));
		Assert.False(bonus.is_continue_day(87400 + 90001, 0, 1000));
		Assert.Equal(4000, DailyBonus.getCashBonus(0));

		var scene = holder.AddComponent<MultiPlayerRaceScene>();
		int high = Enumerable.Range(0, 42).First(i => new RealCar(i).level == 4);
		MyCarsManager.addCar(2);
		MyCarsManager.setMyCarIndex(MyCarsManager.getCarNumber() - 1);
		// For the car index 2 added here, the bet is 400 cash and choice 3 costs 3 coins. For the
		// first car at level 4 it is 1700 cash, choice 1 costs 2 coins and choice 0 costs none.
		Assert.Equal(400, scene.geBetCash());
		Assert.Equal(3, scene.getBetCoins(3));
		MyCarsManager.addCar(high);
		MyCarsManager.setMyCarIndex(MyCarsManager.getCarNumber() - 1);
		Assert.Equal(1700, scene.geBetCash());
		Assert.Equal(2, scene.getBetCoins(1));
		Assert.Equal(0, scene.getBetCoins(0));
		Object.DestroyImmediate(holder);
	}
}

/*
 * Runs races from the garage and checks the start, steering, HUD, coins, traffic, road pieces,
 * chests, items, boost, brake, milestones, pause and the end of a run. Most checks read the
 * statics of PlayercarRun, UIvalue and daojushiyong. Place puts copies of mapmanger's prefabs near
 * the bike. Moving the bike's transform skips distance within one frame. Item counts go into
 * PlayerPrefs before Race so the race reads them at its start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	const string Hud = "/UI Root (3D)/Camera/Panel/";

	/// <summary>
	/// Both are looked up at each use, so they follow whichever bike and UI root the current scene
	/// holds.
	/// </summary>
	static PlayercarRun Run { get { return Bike.GetComponent<PlayercarRun>(); } }
	static mapmanger Map { get { return Get<mapmanger>("/UI Root (3D)"); } }

	/// <summary>Puts a copy of a prefab of the race at an offset from the bike.</summary>
	static GameObject Place(GameObject prefab, float x, float y, float z)
	{
		return (GameObject)Object.Instantiate(prefab, Bike.transform.position + new Vector3(x, y, z), Quaternion.identity);
	}

	static void Race()
	{
		ToGarage();
		ToRace();
	}

	[Fact]
	public void RaceStartsWithTheChosenBikeTheOrbitTheCountdownAndTheCruiseSpeed()
	{
		// bike2 has to be bought first, because its next button only shows once it is unlocked.
		ToGarage();
		Do("click /UI Root (3D)/Panel/right", "click /UI Root (3D)/Panel/bike2/buy");
		ToRace(2);
		Do("wait 0.5");
		Assert.Equal("car2(Clone)", Bike.name);
		Assert.Equal(4, carshuxing.lifes);
		Assert.Equal("4", Text(Hud + "lives"));
		Transform cam = GameObject.Find("/Camera").transform;
		Vector3 orbit = cam.position;
		Do("wait 1");
		Assert.NotNull(GameObject.Find(Hud + "countdown3"));
		Assert.NotEqual(orbit, cam.position);
		Do("wait 1");
		Assert.Null(GameObject.Find(Hud + "countdown3"));
		Assert.NotNull(GameObject.Find(Hud + "countdown2"));
		// Two seconds in, the bike still stands at its start z, the point that distance is later
		// measured from.
		Assert.Equal(-477.509f, Bike.transform.position.z, 2);
		Do("wait 8");
		// Once the countdown is over, the camera sits exactly 4 up and 8 behind the bike, and the
		// bike cruises at 33 to 35 on z.
		Assert.Equal(Bike.transform.position + new Vector3(0, 4, -8), cam.position);
		Assert.InRange(Bike.rigidbody.velocity.z, 33f, 35f);
		Assert.True(Bike.transform.position.z > -300);
	}

	[Fact]
	public void KeyboardAndTiltSteerAndRollTheBikeWithBrakeTrailsAndSound()
	{
		Race();
		soundcontrol sound = GameObject.FindWithTag("audio1").GetComponent<soundcontrol>();
		// The wait lets the countdown end. Steering right for 0.5 s then moves the bike 2 to 3
		// units, rolls it, and turns on both brake trails and the brake sound.
		Do("wait 4", "steer 1", "wait 0.5");
		Assert.InRange(Bike.transform.position.x, 2f, 3f);
		Assert.Equal(-0.34f, Bike.transform.right.y, 2);
		Assert.True(Run.TRbrake1.enabled && Run.TRbrake2.enabled);
		Assert.True(sound.breakcar.isPlaying);
		Do("steer 0", "wait 0.1");
		Assert.False(sound.breakcar.isPlaying);
		Assert.Equal(0, PlayercarRun.golds);
		Assert.True(Run.TRbrake1.enabled);
		PlayercarRun.golds = 10;
		Do("wait 0.1");
		Assert.False(Run.TRbrake1.enabled || Run.TRbrake2.enabled);

		// With keytest off, the steer command goes through the other input path, and steering left
		// rolls the bike the other way, by 0.42.
		Run.keytest = false;
		float x = Bike.transform.position.x;
		Do("steer -1", "wait 0.5");
		Assert.InRange(Bike.transform.position.x, x - 3f, x - 2f);
		Assert.Equal(0.42f, Bike.transform.right.y, 2);
		Assert.True(Run.TRbrake2.enabled);
	}

	/// <summary>Out of the traffic's lanes, on the right edge of the road.</summary>
	static void KeepRight()
	{
		Do("steer 1", "wait 1.6", "steer 0");
	}

	[Fact]
	public void HudShowsSpeedTimeDistanceBestDistanceLivesAndScore()
	{
		Race();
		float start = Time.time;
		Do("wait 3.5");
		KeepRight();
		WaitUntil(() => Text(Hud + "time").StartsWith("1'"), 70);
		Assert.InRange(Time.time - start, 58.9f, 59.1f);
		// The time reads minutes, an apostrophe, then seconds with no zero padding and an s.
		Assert.Equal("1'0s", Text(Hud + "time"));
		Assert.Equal(Mathf.Round(Bike.rigidbody.velocity.z).ToString(), Text(Hud + "speed"));
		// Distance is the straight line from the start point, not the z travelled.
		float distance = Vector3.Distance(Bike.transform.position, new Vector3(0, -0.01f, -477.509f));
		Assert.Equal(distance, UIvalue.distancevalue, 1);
		Assert.Equal(Mathf.Round(distance).ToString(), Text(Hud + "distance"));
		Assert.Equal(UIvalue.distancevalue, PlayerPrefs.GetFloat("maxdistance"), 1);
		Assert.Equal("2", Text(Hud + "lives"));
		Assert.Equal(PlayercarRun.golds.ToString(), Text(Hud + "score"));
		// The gauge fill is speed over 120, so a speed of 34 gives about 0.283.
		Assert.Equal(Bike.rigidbody.velocity.z / 120, Get<UISprite>(Hud + "rightprogress").fillAmount, 3);
	}

	static GameObject[] Children(GameObject group)
	{
		return GameObject.FindGameObjectsWithTag("gold").Where(c => c.transform.parent == group.transform).ToArray();
	}

	[Fact]
	public void CoinsAddTenAndFlyUpTheMagnetPullsThemAndPassedOnesAreCleaned()
	{
		PlayerPrefs.SetInt("CTnum", 1);
		Race();
		Do("wait 3.5");
		Place(Map.goldgroup[0], 0, 0, 10);
		// Each coin adds 10, so reaching 50 takes five pickups.
		WaitUntil(() => PlayercarRun.golds > 0, 2);
		Assert.Equal(10, PlayercarRun.golds);
		Transform fly = GameObject.Find(Hud + "goldfly(Clone)").transform;
		float y = fly.localPosition.y;
		Do("wait 0.3");
		Assert.True(fly.localPosition.y > y);
		WaitUntil(() => PlayercarRun.golds == 50, 3);

		// Without the magnet this group's coins are not picked up, as the later check shows. With
		// the magnet they are all gone within 1 s.
		GameObject[] aside = Children(Place(Map.goldgroup[2], 0, 0, 15));
		Do("click " + Hud + "citie", "wait 1");
		// Assert.True on == null is used because Unity's == reports a destroyed object as null
		// while the reference itself is not null, which Assert.Null would reject.
		Assert.All(aside, c => Assert.True(c == null));
		Assert.True(PlayercarRun.golds >= 100);

		Do("wait 7");
		Assert.False(daojushiyong.Iscitie);
		aside = Children(Place(Map.goldgroup[2], 0, 0, 15));
		Do("wait 0.2");
		Assert.All(aside, c => Assert.True(c != null));
		Do("wait 3");
		Assert.All(aside, c => Assert.True(c == null));
	}

	[Fact]
	public void TrafficSpawnsAheadWithinTheCapCarsAlongsideGoAndAHitCostsPoints()
	{
		PlayerPrefs.SetInt("SheldNum", 1);
		Race();
		Do("wait 1");
		AIcar[] cars = Object.FindObjectsOfType(typeof(AIcar)).Cast<AIcar>().ToArray();
		// Cars spawn 250 to 270 ahead of the bike, with x between -7 and 6, and at most
		// AIcarbothnum plus one at a time.
		Assert.InRange(cars.Length, 1, Map.AIcarbothnum + 1);
		Assert.All(cars, c => Assert.InRange(c.transform.position.z - Bike.transform.position.z, 250f, 270f));
		Assert.All(cars, c => Assert.InRange(c.transform.position.x, -7f, 6f));
		float z = cars[0].transform.position.z;
		Do("wait 1");
		Assert.Equal(z + cars[0].speed, cars[0].transform.position.z, 1);

		Do("wait 2");
		// A car placed 4 to the side of the bike is gone within 0.1 s.
		GameObject alongside = Place(Map.AIcargroup[0], 4, 1, 0);
		Do("wait 0.1");
		Assert.True(alongside == null);

		// The jump builds up distance so the penalty is above zero. At a distancevalue of 3480 it
		// is 3480 / 50 = 69, then / 10 = 6, then × 10 = 60.
		Bike.transform.position += new Vector3(0, 0, 3000);
		Do("wait 0.1");
		PlayercarRun.golds = 1000;
		Camera view = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
		float m01 = view.projectionMatrix.m01;
		int penalty = (int)UIvalue.distancevalue / 50 / 10 * 10;
		GameObject hit = Place(Map.AIcargroup[0], 0, 1, 4);
		Do("wait 0.2");
		Assert.True(hit.GetComponentInChildren<MeshCollider>() == null);
		Assert.Equal("-" + penalty, Text(Hud + "penalty(Clone)"));
		Assert.InRange(PlayercarRun.golds, 1000 - penalty, 1000 - penalty + 10);
		// m01 of the projection matrix changes on the hit, the device vibrates, and m01 is back to
		// 0 within 1.2 s.
		Assert.NotEqual(m01, view.projectionMatrix.m01);
		Assert.Contains("Vibrate", Engine.DeviceCalls);
		Do("wait 1.2");
		Assert.Equal(0f, view.projectionMatrix.m01);

		Do("click " + Hud + "sheld");
		Assert.True(daojushiyong.IsShled);
		int golds = PlayercarRun.golds;
		Place(Map.AIcargroup[0], 0, 1, 4);
		Do("wait 0.3");
		Assert.Equal(golds, PlayercarRun.golds);
	}

	[Fact]
	public void NewRoadWithCoinsAppearsAheadTheOldGoesAndTheSkyChanges()
	{
		Race();
		Do("wait 3.5");
		KeepRight();
		GameObject first = GameObject.FindWithTag("instantiatepoint").transform.parent.gameObject;
		// Road pieces sit 500 apart on z: the first at -500 and the next at 0.
		Assert.Equal(-500f, first.transform.position.z);
		WaitUntil(() => GameObject.FindWithTag("instantiatepoint").transform.parent.gameObject != first, 20);
		GameObject next = GameObject.FindWithTag("instantiatepoint").transform.parent.gameObject;
		Assert.Equal(0f, next.transform.position.z);
		// Counts the distinct parents of coins whose grandparent is the new piece, so a piece
		// carries three coin groups.
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("gold").Where(c => c.transform.parent.parent == next.transform).Select(c => c.transform.parent).Distinct().Count());
		WaitUntil(() => Bike.transform.position.z > 0, 20);
		// The old piece stays until the bike is on the new one and is gone about a second later.
		Assert.True(first != null);
		Do("wait 1.1");
		Assert.True(first == null);
		WaitUntil(() => RenderSettings.skybox.name != "sky1", 80);
	}

	static int Items() { return daojushiyong.JDnum + daojushiyong.CTnum + daojushiyong.sheldnum; }

	[Fact]
	public void ChestAppearsAfterAThousandSpinsAndGivesOneSavedItem()
	{
		Race();
		Do("wait 4");
		KeepRight();
		Bike.transform.position += new Vector3(0, 0, 1000);
		WaitUntil(() => GameObject.FindWithTag("baoxiang") != null, 20);
		GameObject chest = GameObject.FindWithTag("baoxiang");
		Assert.Equal(150f, chest.transform.position.z - Bike.transform.position.z, 0);
		Transform box = chest.GetComponent<baoxiang>().box.transform;
		Quaternion turn = box.rotation;
		Do("wait 0.1");
		Assert.NotEqual(turn, box.rotation);
		// Reaching the chest removes it and adds exactly one item across the three counts.
		WaitUntil(() => chest == null, 10);
		Assert.Equal(1, Items());
		// Places chests 10 ahead one at a time, each adding one item, until every kind has been
		// drawn, for at most 29 more.
		for (int n = 1; n < 30 && (daojushiyong.JDnum == 0 || daojushiyong.CTnum == 0 || daojushiyong.sheldnum == 0); n++)
		{
			Place(Map.baoxiang, 0, 0.2f, 10);
			WaitUntil(() => Items() == n + 1, 2);
		}
		Assert.True(daojushiyong.JDnum > 0 && daojushiyong.CTnum > 0 && daojushiyong.sheldnum > 0);
		// Each count is saved under its own key, and the keys differ from the field names.
		Assert.Equal(daojushiyong.JDnum, PlayerPrefs.GetInt("jindengnum"));
		Assert.Equal(daojushiyong.CTnum, PlayerPrefs.GetInt("CTnum"));
		Assert.Equal(daojushiyong.sheldnum, PlayerPrefs.GetInt("SheldNum"));
	}

	[Fact]
	public void SirenMagnetAndShieldEachSpendAnItemAndRunOut()
	{
		PlayerPrefs.SetInt("jindengnum", 1);
		PlayerPrefs.SetInt("CTnum", 1);
		PlayerPrefs.SetInt("SheldNum", 1);
		Race();
		soundcontrol sound = GameObject.FindWithTag("audio1").GetComponent<soundcontrol>();
		Do("wait 4");
		KeepRight();
		PlayercarRun.golds = 100;
		GameObject car = Place(Map.AIcargroup[0], -11, 1, 100);
		Do("click " + Hud + "jingdeng");
		Assert.True(daojushiyong.jindengIS);
		Assert.Equal(0, PlayerPrefs.GetInt("jindengnum"));
		Assert.True(sound.alarm.isPlaying);
		Do("wait 1");
		Assert.True(car.transform.position.x < -3.5f);
		Assert.NotNull(GameObject.Find("car1(Clone)/siren"));
		// One second of use leaves 0.875 of the mask, one eighth spent, so the siren lasts about 8
		// s: it is still on 5.1 s in and off by 9.1 s.
		Assert.Equal(0.875f, Get<UISprite>(Hud + "mask0").fillAmount, 1);
		Do("click " + Hud + "citie", "click " + Hud + "sheld");
		Assert.True(daojushiyong.Iscitie && daojushiyong.IsShled);
		Assert.Equal(0, PlayerPrefs.GetInt("CTnum") + PlayerPrefs.GetInt("SheldNum"));
		Assert.NotNull(GameObject.Find("car1(Clone)/shield(Clone)"));
		// The shield ends within 4.1 s while the magnet, started at the same moment, still runs.
		// By 8.1 s the magnet is off too.
		Do("wait 4.1");
		Assert.False(daojushiyong.IsShled);
		Assert.True(daojushiyong.Iscitie && daojushiyong.jindengIS);
		Do("wait 4");
		Assert.False(daojushiyong.jindengIS || daojushiyong.Iscitie);
		Assert.Null(GameObject.Find("car1(Clone)/siren"));
		Assert.False(sound.alarm.isPlaying);
		Do("click " + Hud + "jingdeng", "click " + Hud + "citie", "click " + Hud + "sheld");
		Assert.False(daojushiyong.jindengIS || daojushiyong.Iscitie || daojushiyong.IsShled);
		Assert.Equal(0, Items());
	}

	[Fact]
	public void BoostRaisesSpeedAndCruiseUntilReleasedBrakeHoldsTheRearWheelsAndBlurFollowsSpeed()
	{
		Race();
		MotionBlur blur = GameObject.FindWithTag("MainCamera").GetComponent<MotionBlur>();
		Do("wait 0.1");
		float cruise = PlayercarRun.forcedrag;
		Do("press " + Hud + "boost", "wait 3.4", "release " + Hud + "boost");
		Assert.Equal(cruise, PlayercarRun.forcedrag);
		Assert.InRange(blur.blurAmount, 0.5f, 0.75f);
		Do("wait 0.5");
		KeepRight();
		Do("wait 3");
		Assert.Equal(0.6f, blur.blurAmount, 2);
		float v = Bike.rigidbody.velocity.z;
		Do("press " + Hud + "boost");
		// Pressing boost adds about 10 to the speed at once and raises forcedrag by 20. After 3.5
		// s the speed is within 2 of the new forcedrag, so forcedrag acts as the target speed.
		Assert.InRange(Bike.rigidbody.velocity.z, v + 9, v + 11);
		Assert.Equal(cruise + 20, PlayercarRun.forcedrag);
		Assert.NotNull(GameObject.Find(Hud + "boost/jiasu"));
		Assert.Equal(1.5f, Run.effect[0].GetComponent<ParticleEmitter>().maxEnergy);
		Do("wait 3.5");
		Assert.InRange(Bike.rigidbody.velocity.z, cruise + 18, cruise + 22);
		Do("release " + Hud + "boost");
		Assert.Equal(cruise, PlayercarRun.forcedrag);
		Assert.Null(GameObject.Find(Hud + "boost/jiasu"));

		Do("press " + Hud + "brake");
		// The brake holds only the two rear wheels, at 100, and shows both trails. Releasing it
		// zeroes both wheels.
		Assert.Equal(100f, Run.wheelRR.brakeTorque);
		Assert.Equal(100f, Run.wheelRL.brakeTorque);
		Assert.True(Run.TRbrake1.enabled && Run.TRbrake2.enabled);
		Do("release " + Hud + "brake");
		Assert.Equal(0f, Run.wheelRR.brakeTorque + Run.wheelRL.brakeTorque);
		Assert.False(Run.TRbrake1.enabled || Run.TRbrake2.enabled);
	}

	[Fact]
	public void PassingMilestonesInARunAndInTotalPaysOnceEachWithItsPopUp()
	{
		System.IO.File.WriteAllText(prefs, "leijijuli\t8020\n");
		Restart(false);
		Race();
		Do("wait 4");
		KeepRight();
		Bike.transform.position += new Vector3(0, 0, 1990 - UIvalue.distancevalue);
		Do("wait 0.1");
		// The run distance is still under 2000, so this 500 comes from the running total, which
		// began at the stored 8020.
		Assert.Equal(500, PlayercarRun.golds);
		Assert.NotNull(GameObject.Find("/UI Root (3D)/milestone1(Clone)"));
		int golds = 0;
		// Records golds each frame until distance reaches 2000, so golds ends as the value just
		// before the crossing.
		WaitUntil(() =>
		{
			if (UIvalue.distancevalue >= 2000) return true;
			golds = PlayercarRun.golds;
			return false;
		}, 2);
		Assert.Equal(golds + 1000, PlayercarRun.golds);
		Assert.NotNull(GameObject.Find("/UI Root (3D)/milestone7(Clone)"));
		// A frame later nothing more has been paid, so each milestone pays only once.
		Do("wait 0.1");
		Assert.Equal(golds + 1000, PlayercarRun.golds);

		Bike.transform.position += new Vector3(0, 0, 5010 - UIvalue.distancevalue);
		Do("wait 0.1");
		Assert.Equal(golds + 3000, PlayercarRun.golds);
		Assert.NotNull(GameObject.Find("/UI Root (3D)/milestone8(Clone)"));
	}

	[Fact]
	public void PauseStopsTimeHelpSwapsCamerasRestartRacesAgainAndBackGoesToTheMenu()
	{
		Race();
		Do("wait 5", "click " + Hud + "pause");
		Assert.Equal(0f, Time.timeScale);
		float z = Bike.transform.position.z;
		Do("wait 1");
		Assert.Equal(z, Bike.transform.position.z);
		Do("click " + Hud + "pausepanel/fanhuiyouxi", "wait 0.5");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Bike.transform.position.z > z + 5);

		Do("click " + Hud + "playinghelp");
		Assert.Equal(0f, Time.timeScale);
		// Help swaps the HUD camera for HelpCamera with time stopped, and playingcense swaps them
		// back and restarts time.
		Assert.Null(GameObject.Find("/UI Root (3D)/Camera"));
		z = Bike.transform.position.z;
		Do("wait 1");
		Assert.Equal(z, Bike.transform.position.z);
		Do("click /UI Root (3D)/HelpCamera/playingcense", "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(GameObject.Find("/UI Root (3D)/Camera"));
		Assert.Null(GameObject.Find("/UI Root (3D)/HelpCamera"));

		Do("click " + Hud + "pause", "click " + Hud + "pausepanel/restart");
		// Restart passes through the loading scene, level 5, to a fresh race on car1 that has not
		// started yet.
		Assert.Equal(5, Application.loadedLevel);
		WaitUntil(() => Application.loadedLevel == 2, 1);
		Do("wait 0.1");
		Assert.Equal("car1(Clone)", Bike.name);
		Assert.False(PlayercarRun.istart);
		Assert.Equal(1f, Time.timeScale);
		Do("click " + Hud + "pause", "click " + Hud + "pausepanel/stopfanhuimain");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PointsBelowZeroEndTheRunAndTheRewardAndDistanceAreSaved()
	{
		Race();
		Do("wait 4");
		// After the jump, a hit's penalty, (int)distance / 50 / 10 × 10, is enough to push golds
		// below zero. At 700 it is 700 / 50 = 14, then / 10 = 1, then × 10 = 10.
		Bike.transform.position += new Vector3(0, 0, 600);
		Do("wait 0.1");
		Place(Map.AIcargroup[0], 0, 1, 4);
		WaitUntil(() => PlayercarRun.golds < 0, 1);
		Do("wait 0.1");
		float distance = UIvalue.distancevalue;
		Assert.Equal(Mathf.Round(distance) + "m", Text("/GameOver/distance"));
		// The reward is half the distance. It is added to the 5000 of first start and saved along
		// with the distance run.
		Assert.Equal(((int)distance / 2).ToString(), Text("/GameOver/gold"));
		Assert.Equal(Text(Hud + "time"), Text("/GameOver/time"));
		Assert.Equal(5000 + (int)distance / 2, PlayerPrefs.GetInt("sorce"));
		Assert.Equal(distance, PlayerPrefs.GetFloat("leijijuli"), 1);
		Assert.False(GameObject.FindWithTag("playcamera").GetComponent<Camera>().enabled);
		Do("click /GameOver/stopfanhuimain", "wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(5000 + (int)distance / 2, Global.defen);
	}
}

using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	const string Hud = "/UI Root (3D)/Camera/Panel/";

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
		Assert.Equal(-477.509f, Bike.transform.position.z, 2);
		Do("wait 8");
		Assert.Equal(Bike.transform.position + new Vector3(0, 4, -8), cam.position);
		Assert.InRange(Bike.rigidbody.velocity.z, 33f, 35f);
		Assert.True(Bike.transform.position.z > -300);
	}

	[Fact]
	public void KeyboardAndTiltSteerAndRollTheBikeWithBrakeTrailsAndSound()
	{
		Race();
		soundcontrol sound = GameObject.FindWithTag("audio1").GetComponent<soundcontrol>();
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

		Run.keytest = false;
		float x = Bike.transform.position.x;
		Do("steer -1", "wait 0.5");
		Assert.InRange(Bike.transform.position.x, x - 3f, x - 2f);
		Assert.Equal(0.42f, Bike.transform.right.y, 2);
		Assert.True(Run.TRbrake2.enabled);
	}
}

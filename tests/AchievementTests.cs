/*
 * Seeds the prefs file with a best distance and bike flags, then checks which achievement buttons
 * show, that a claim pays once, and that it stays claimed after a restart.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class AchievementTests : GameTest
{
	const string Panel = "/UI Root (3D)/Panel/";

	[Fact]
	public void ButtonsAppearForBestDistanceAndBikesOwnedAndAClaimPaysOnceAndIsSaved()
	{
		// From 100, the gold10000 claim leaves 600, so it pays 500. A maxdistance of 15000 is
		// enough for gold10000 but not for gold20000.
		File.WriteAllText(prefs, "sorce\t100\nmaxdistance\t15000\nzhuangtai2\t1\nzhuangtai3\t1\nzhuangtai4\t1\n");
		Restart(false);
		Do("click /UI Root (3D)/Panel1/chengjiu", "wait 0.1");
		Assert.NotNull(GameObject.Find(Panel + "gold10000"));
		Assert.True(Get<TweenColor>(Panel + "gold10000").enabled);
		Assert.Null(GameObject.Find(Panel + "gold20000"));
		Assert.NotNull(GameObject.Find(Panel + "anycar"));
		Assert.Null(GameObject.Find(Panel + "threecar"));
		Do("click " + Panel + "gold10000");
		Assert.Equal(600, Global.defen);
		Assert.Equal(1, PlayerPrefs.GetInt("10000"));
		Assert.StartsWith("nothing", Host.Execute("click " + Panel + "gold10000"));
		Assert.Equal(600, Global.defen);

		Restart(false);
		Do("click /UI Root (3D)/Panel1/chengjiu", "wait 0.1");
		Assert.StartsWith("nothing", Host.Execute("click " + Panel + "gold10000"));
		Do("click " + Panel + "anycar");
		// Claiming anycar adds 1500, taking 600 to 2100.
		Assert.Equal(2100, Global.defen);
	}
}

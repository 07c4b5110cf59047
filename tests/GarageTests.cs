/*
 * Drives the garage with its left, right and buy buttons. It checks the shown bike and its panels,
 * the selection held by globalvalue and rayhitselect, and the camera noise. It also checks that a
 * purchase is paid from defen and kept in the prefs file.
 */
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
	const string Panel = "/UI Root (3D)/Panel/";

	[Fact]
	public void RightAndLeftChangeTheShownBikeItsPanelAndTheSelectedBikeAndStopAtTheEnds()
	{
		ToGarage();
		motoarr moto = Get<motoarr>("/motoarr");
		NoiseEffect noise = GameObject.FindWithTag("MainCamera").GetComponent<NoiseEffect>();
		// Pressing left on the first bike keeps index 0, because the list does not wrap.
		Do("click " + Panel + "left", "wait 0.1");
		Assert.Equal(0, moto.CarsNum);
		Do("click " + Panel + "right", "wait 0.1");
		Assert.Equal(1, moto.CarsNum);
		Assert.Equal("car2(Clone)", moto.Currentcar.name);
		Assert.NotNull(moto.Currentcar.GetComponent<AutoRota>());
		Assert.Null(GameObject.Find("car1(Clone)"));
		Assert.NotNull(GameObject.Find(Panel + "bike2"));
		Assert.Null(GameObject.Find(Panel + "bike1"));
		Assert.Equal("car2", Global.Selectcarend.name);
		// rayhitselect.carsnum counts from one where CarsNum counts from zero: index 1 gives 2 and
		// index 3 gives 4.
		Assert.Equal(2, rayhitselect.carsnum);
		Assert.NotNull(GameObject.Find(Panel + "stats2"));
		Assert.Null(GameObject.Find(Panel + "stats1"));
		Assert.InRange(noise.grainIntensityMax, 1f, 3f);
		Quaternion turn = moto.Currentcar.transform.rotation;
		Do("wait 3.5");
		Assert.Equal(0f, noise.grainIntensityMax);
		Assert.NotEqual(turn, moto.Currentcar.transform.rotation);

		// Four presses from index 1 would reach 5, but the count stops at 4, the last bike.
		Do("click " + Panel + "right", "click " + Panel + "right", "click " + Panel + "right", "click " + Panel + "right");
		Assert.Equal(4, moto.CarsNum);
		Assert.Equal("car5(Clone)", moto.Currentcar.name);
		Do("click " + Panel + "left", "wait 0.1");
		Assert.Equal(3, moto.CarsNum);
		Assert.Equal("car4", motoarr.currentCar.name);
		Assert.Equal(4, rayhitselect.carsnum);
	}

	[Fact]
	public void BuyingUnlocksAndPaysWhenCoinsSufficeAndIsSavedAcrossARestart()
	{
		ToGarage();
		// Starting from the 5000 of first start, bike2 costs 2000.
		Do("click " + Panel + "right", "click " + Panel + "bike2/buy", "wait 0.1");
		Assert.Equal(3000, Global.defen);
		Assert.Equal(1, Global.zhuangtai2);
		Assert.NotNull(GameObject.Find(Panel + "bike2/next"));
		Assert.Null(GameObject.Find(Panel + "bike2/price"));
		Assert.Null(GameObject.Find(Panel + "bike2/lock"));

		Do("click " + Panel + "right", "click " + Panel + "right", "click " + Panel + "right", "wait 0.1");
		Assert.Null(GameObject.Find(Panel + "bike5/next"));
		// With 3000 left, buying bike5 is refused: defen and zhuangtai5 stay as they were and the
		// lock remains.
		Do("click " + Panel + "bike5/buy", "wait 0.1");
		Assert.Equal(3000, Global.defen);
		Assert.Equal(0, Global.zhuangtai5);
		Assert.NotNull(GameObject.Find(Panel + "bike5/lock"));

		// Restart keeps the prefs file, so the coins and the unlock come back.
		Restart(false);
		Assert.Equal(3000, Global.defen);
		Assert.Equal(1, Global.zhuangtai2);
		ToGarage();
		Assert.Equal("3000", Text(Panel + "coins"));
	}
}

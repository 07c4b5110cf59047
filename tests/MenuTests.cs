/*
 * Checks the main menu. First start makes one globalvalue and loads saved progress from the prefs
 * file. Menu buttons pass through the loading scene to their screens, and the exit dialog opens
 * only once and quits only on Android. The option, music and exitload controls are checked against
 * quality settings, the music source and the quit request.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstStartMakesTheGlobalDataOnceAndLoadsTheSavedProgress()
	{
		// A fresh prefs file gives defen 5000, which is also written under sorce.
		globalvalue first = Global;
		Assert.Equal(5000, first.defen);
		Assert.Equal(5000, PlayerPrefs.GetInt("sorce"));
		ToGarage();
		Assert.Same(first, Global);
		// The object made at first start survives the scene load, and no second one is made.
		Assert.Single(Object.FindObjectsOfType(typeof(globalvalue)));

		// The file holds one key, a tab and a value per line. zhuangtai2 is absent, so it reads as
		// 0.
		File.WriteAllText(prefs, "sorce\t1234\nzhuangtai3\t1\nleijijuli\t42.5\nmaxdistance\t99\n");
		Restart(false);
		Assert.Equal(1234, Global.defen);
		Assert.Equal(1, Global.zhuangtai3);
		Assert.Equal(0, Global.zhuangtai2);
		Assert.Equal(42.5f, Global.leijidistance);
		Assert.Equal(99f, Global.Maxdistance);
	}

	[Fact]
	public void MenuButtonsGoThroughLoadingToTheGarageHelpAndAchievements()
	{
		// After 0.04 s the game is still in the loading scene, level 5, at 25%. After 0.1 s more
		// the garage, level 1, is up.
		Do("click /UI Root (3D)/Panel1/main", "wait 0.04");
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal("25%", Text("/Loading/percent"));
		Do("wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Do("click /UI Root (3D)/Panel/back", "wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Do("click /UI Root (3D)/Panel1/help", "wait 0.1");
		Assert.Equal(3, Application.loadedLevel);
		Do("click /UI Root (3D)/Panel/back", "wait 0.1", "click /UI Root (3D)/Panel1/chengjiu", "wait 0.1");
		Assert.Equal(6, Application.loadedLevel);
		Do("click /UI Root (3D)/Panel/back", "wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
	}

	static int Dialogs() { return Object.FindObjectsOfType(typeof(Changesence)).Count(c => c.name == "appquitenter"); }

	[Fact]
	public void ExitDialogOpensOnceClosesAndQuitsOnlyOnAndroid()
	{
		// Clicking exitUI again while the dialog is open does not add a second one.
		Do("click /UI Root (3D)/Panel1/exitUI", "click /UI Root (3D)/Panel1/exitUI");
		Assert.Equal(1, Dialogs());
		// Off Android, accepting the dialog leaves QuitRequested false.
		Do("click /UI Root (3D)/Panel1/exit(Clone)/appquitenter");
		Assert.False(Engine.QuitRequested);
		Do("click /UI Root (3D)/Panel1/exit(Clone)/appquitquxiao");
		Assert.Equal(0, Dialogs());

		Restart(true);
		Do("click /UI Root (3D)/Panel1/exitUI", "click /UI Root (3D)/Panel1/exit(Clone)/appquitenter");
		Assert.True(Engine.QuitRequested);

		Restart(false);
		ToGarage();
		ToRace();
		// In the race the dialog is exit2 under the HUD panel, and a double click still opens only
		// one.
		Do("click /UI Root (3D)/Camera/Panel/gammingAPPquit", "click /UI Root (3D)/Camera/Panel/gammingAPPquit");
		Assert.Equal(1, Dialogs());
		Assert.NotNull(GameObject.Find("/UI Root (3D)/Camera/Panel/exit2(Clone)"));
		Do("click exit2(Clone)/appquitquxiao");
		Assert.Equal(0, Dialogs());
	}

	[Fact]
	public void OptionButtonTogglesThePanelAndACheckedBoxSetsAntiAliasing()
	{
		Assert.Null(GameObject.Find("options"));
		Do("click /UI Root (3D)/Panel1/option", "click options/x4", "wait 0.1");
		Assert.Equal(4, QualitySettings.antiAliasing);
		Do("click options/x2", "wait 0.1");
		Assert.Equal(2, QualitySettings.antiAliasing);
		// A second click on option removes the panel again.
		Do("click /UI Root (3D)/Panel1/option");
		Assert.Null(GameObject.Find("options"));
	}

	[Fact]
	public void MusicButtonFlipsTheIconAndPausesTheMusic()
	{
		AudioSource music = GameObject.FindWithTag("audio").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Do("click /UI Root (3D)/Panel1/music", "wait 0.1");
		Assert.Equal("yinyue", Get<UISprite>("/UI Root (3D)/Panel1/music").spriteName);
		Assert.False(music.isPlaying);
		Do("click /UI Root (3D)/Panel1/music", "wait 0.1");
		Assert.Equal("yinyueon", Get<UISprite>("/UI Root (3D)/Panel1/music").spriteName);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void ExitloadQuitsAtOnceOnAndroidOnly()
	{
		new GameObject("exitload").AddComponent<exitload>();
		Do("wait 0.1");
		Assert.False(Engine.QuitRequested);
		Restart(true);
		// On Android, one frame is enough for exitload to request a quit.
		new GameObject("exitload").AddComponent<exitload>();
		Engine.Frame();
		Assert.True(Engine.QuitRequested);
	}
}

/*
 * Checks the menu screens against stored data: first-run defaults, saving and reloading, the stats
 * page and its reset, the options toggles and sensitivity limits, the top bar, and the timed
 * return to the game. Values are written through PersistantGameData and read back from PlayerPrefs
 * or from the labels and visibility of named objects. Some cases step frames to check timed
 * effects such as the spark and the texture sheet.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void StoredDataIsDefaultsOnFirstRunAndLoadedLater()
	{
		// A fresh start stores the defaults: sensitivity 3 and music on.
		Assert.Equal(3, PlayerPrefs.GetInt("Sensitivity"));
		Assert.Equal(1, PlayerPrefs.GetInt("MusicStatus"));
		PersistantGameData.SaveMeAmount = 2;
		PersistantGameData.SFXStatus = false;
		PersistantGameData.BestDistance = 70;
		PersistantGameData.SaveItems();
		PersistantGameData.SaveSettings();
		PersistantGameData.SaveStats();
		// The saved values must come back through both Initialize and CheckFirst.
		PersistantGameData.Initialize();

		PersistantGameData.CheckFirst();

		Assert.Equal(2, PersistantGameData.SaveMeAmount);
		Assert.False(PersistantGameData.SFXStatus);
		Assert.Equal(70, PersistantGameData.BestDistance);
	}

	[Theory]
	[InlineData("stats", "Stats_Page")]
	[InlineData("options", "Option_Page")]
	[InlineData("credit", "Credit_Page")]
	public void ScreenIsLogged(string screen, string page)
	{
		Scenes.Go(screen);
		Assert.Equal(1, Printed("LogScreen " + page));
	}

	[Fact]
	public void StatsScreenShowsStoredStats()
	{
		PersistantGameData.DistanceTravelled = 1200;
		PersistantGameData.MostCircuit = 40;
		PersistantGameData.NumberOfPlays = 9;
		PersistantGameData.SaveStats();

		Scenes.Go("stats");

		Assert.Equal("1200", Label("distance_tra"));
		Assert.Equal("40", Label("Most_circuit"));
		Assert.Equal("9", Label("NOP"));
	}

	[Fact]
	public void ResetAsksThenClearsOnlyStatsOrNothing()
	{
		PersistantGameData.SaveMeAmount = 3;
		PersistantGameData.Sensitivity = 5;
		PersistantGameData.NumberOfPlays = 4;
		PersistantGameData.SaveItems();
		PersistantGameData.SaveSettings();
		PersistantGameData.SaveStats();
		Scenes.Go("stats");

		Scenes.Tap("reset");
		Assert.True(Shown("message_panel"));
		// While the confirm panel is up, back and reset are hidden, and they return once it
		// closes, whichever answer is given.
		Assert.False(Shown("back") || Shown("reset"));
		Scenes.Tap("no");
		Assert.False(Shown("message_panel"));
		Assert.True(Shown("back") && Shown("reset"));
		Assert.Equal("4", Label("NOP"));

		Scenes.Tap("reset");
		Scenes.Tap("yes");
		// Yes clears stats only: stored items and settings keep their values, while the play count
		// and its label drop to 0.
		Assert.Equal(3, PlayerPrefs.GetInt("SaveMeAmount"));
		Assert.Equal(5, PlayerPrefs.GetInt("Sensitivity"));
		Assert.Equal(0, PlayerPrefs.GetInt("NumberOfPlays"));
		Assert.Equal("0", Label("NOP"));
		Assert.False(Shown("message_panel"));
		Assert.True(Shown("back") && Shown("reset"));
	}

	[Fact]
	public void OptionsToggleAndButtonPairsFollow()
	{
		Scenes.Go("options");
		Assert.True(Music_SFX.Reference.music.isPlaying);

		Scenes.Tap("music");
		Scenes.Tap("sfx");
		Scenes.Tap("tut");

		Assert.False(PersistantGameData.MusicStatus || PersistantGameData.SFXStatus || PersistantGameData.TutorialStatus);
		Assert.True(Shown("music_b_off") && Shown("sfx_b_off") && Shown("tut_b_off"));
		Assert.False(Shown("music_b_on") || Shown("sfx_b_on") || Shown("tut_b_on"));
	}

	[Fact]
	public void SensitivityIsHeldBetweenOneAndFive()
	{
		Scenes.Go("options");
		// From the default of 3, four taps would reach -1, so the last two must be held at 1 and
		// the down button swapped for its off version.
		for (int i = 0; i < 4; i++) Scenes.Tap("sen_down");
		Assert.Equal(1, PersistantGameData.Sensitivity);
		Assert.Equal("1", Label("sen_label"));
		Assert.True(Shown("sen_down_off") && !Shown("sen_down_on"));

		// Six taps from 1 would reach 7, but it stops at 5.
		for (int i = 0; i < 6; i++) Scenes.Tap("sen_up");
		Assert.Equal(5, PersistantGameData.Sensitivity);
		Assert.Equal("5", Label("sen_label"));
		Assert.True(Shown("sen_up_off") && !Shown("sen_up_on"));
	}

	[Fact]
	public void SoundOffSilencesTheMenuSound()
	{
		PersistantGameData.SFXStatus = false;
		PersistantGameData.SaveSettings();
		Scenes.Go("options");

		// With sound stored off, this tap stays silent, while the tap after it plays the menu
		// sound.
		Scenes.Tap("sfx");
		Assert.False(Music_SFX.Reference.sound.isPlaying);
		Scenes.Tap("tut");
		Assert.True(Music_SFX.Reference.sound.isPlaying);
	}

	[Fact]
	public void TopBarShowsItemsAndOpensTheBuyPage()
	{
		PersistantGameData.SaveMeAmount = 7;
		PersistantGameData.CircuitAmountOwned = 300;
		PersistantGameData.SaveItems();
		Scenes.Go("upgrade");
		Assert.Equal("7", Label("save_me"));
		Assert.Equal("300", Label("circuit"));

		Scenes.Tap("top_bar");

		Assert.Equal("buy_circuits", Application.loadedLevelName);
	}

	// Directly to the game scene, or through an interstitial from stats and on Samsung.
	[Theory]
	[InlineData("options", iap_type.google, 0)]
	[InlineData("credit", iap_type.amazon, 0)]
	[InlineData("stats", iap_type.google, 1)]
	[InlineData("options", iap_type.samsung, 1)]
	public void BackSavesAndReturnsToTheGameAfterASecond(string screen, iap_type store, int ads)
	{
		IAP_type_script.Reference.iap_store = store;
		Scenes.Go(screen);
		PersistantGameData.CircuitAmountOwned = 80;
		PersistantGameData.Sensitivity = 1;
		System_manager.retry = true;

		// Back saves at once, before any scene change, so the stored values match right after the
		// tap.
		Scenes.Tap("back");
		Assert.True(Shown("loader_obj"));
		Assert.Equal(80, PlayerPrefs.GetInt("CircuitAmountOwned"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sensitivity"));
		// Eight frames keep the old scene with the loader up. The ninth loads the game, clears
		// retry and restores normal time, with an interstitial only from stats or on the samsung
		// store.
		Frames(8);
		Assert.Equal(screen, Application.loadedLevelName);

		Scenes.Frame();

		Assert.Equal(Scenes.Game, Application.loadedLevelName);
		Assert.False(System_manager.retry);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(ads, Printed("interstitial shown"));
	}

	[Fact]
	public void SparkIsDestroyedAfterItsTimeAndEffectFollowsTheScreen()
	{
		// The effect's scale follows the screen width and is expected to be 3.5 at a width of
		// 1000.
		Screen.width = 1000;
		Frames(9);
		Assert.True(Shown("spark"));
		Assert.Equal(3.5f, GameObject.Find("effect").transform.localScale.x, 3);

		// The spark is still there after nine frames and gone on the tenth.
		Scenes.Frame();

		Assert.False(Shown("spark"));
	}

	[Fact]
	public void TextureSheetStepsFrameByFrameAndWraps()
	{
		Material sheet = GameObject.Find("sheet").GetComponent<Renderer>().sharedMaterial;
		// The offset moves by one half-step per frame and ends back at zero after four frames.
		foreach (Vector2 offset in new[] { new Vector2(0.5f, 0), new Vector2(0, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0, 0) })
		{
			Assert.Equal(offset, sheet.GetTextureOffset("_MainTex"));
			Scenes.Frame();
		}
	}
}

/*
 * Plays the game scene from the fresh start that Play gives and checks pausing, the save-me meter
 * and its purchase, the death and pause menu buttons, the rate prompt and the quit prompt. Most
 * cases end a run with Die or ToDeathMenu, tap buttons by name, and then read the result from
 * static references, stored PlayerPrefs and printed console lines.
 */
using UnityEngine;
using Xunit;

public class GameTests : Play
{
	[Fact]
	public void PauseAndResume()
	{
		Scenes.Tap("pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(CharacterMovement.Reference.controllable);
		Assert.True(Shown("pause_panel"));

		Scenes.Tap("resume");

		Assert.Equal(1f, Time.timeScale);
		Assert.False(System_manager.Reference.pause);
		Assert.True(CharacterMovement.Reference.controllable);
		Assert.False(Shown("pause_panel"));
	}

	[Theory]
	[InlineData("saveme")]
	[InlineData("health")]
	[InlineData("tutorial")]
	public void PauseIsRefused(string why)
	{
		// Each case sets just one condition that blocks pausing and clears the other two, so the
		// refusal is tied to that one condition.
		System_manager.Reference.saveme_on = why == "saveme";
		Player_Health.Reference.health = why == "health" ? 0 : 100;
		Tutorial.Reference.play_tut = why == "tutorial";

		GameObject.Find("pause").SendMessage("OnClick");

		Assert.False(System_manager.Reference.pause);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SaveMeMeterRunsFasterWhileHeldThenEndsInDeath()
	{
		Die();
		Assert.True(System_manager.Reference.saveme_on && Shown("saveme_panel"));
		Assert.False(CharacterMovement.Reference.controllable);
		float start = Game.sm_count;

		// Pressing the meter speeds it up: nine frames while it is held take off Game.speed_up,
		// and nine more after release take off only one, compared to three decimal places.
		Scenes.Tap("sm_mitter", "OnPress");
		Frames(9);
		Assert.Equal(start - Game.speed_up, Game.sm_count, 3);
		Scenes.Tap("sm_mitter");
		Frames(9);
		Assert.Equal(start - Game.speed_up - 1, Game.sm_count, 3);

		// These are enough frames to use up what is left of the meter, plus one, so the run must
		// end in the death menu with the play counted once.
		Frames((int)(Game.sm_count * 10) + 1);

		Assert.False(System_manager.Reference.saveme_on || Shown("saveme_panel"));
		Assert.True(Shown("death_menu"));
		Assert.Equal(1, PlayerPrefs.GetInt("NumberOfPlays"));
	}

	[Fact]
	public void SaveMeButtonSpendsOneOrOffersToBuy()
	{
		PersistantGameData.SaveMeAmount = 1;
		Die();
		Scenes.Tap("sm_button");
		Assert.Equal(0, PlayerPrefs.GetInt("SaveMeAmount"));
		Assert.Equal(100, Player_Health.Reference.health);
		Assert.False(System_manager.Reference.saveme_on || Shown("saveme_panel"));
		Assert.True(CharacterMovement.Reference.controllable);

		Die();
		Scenes.Tap("sm_button");
		// Once the buy prompt is up, the meter must stay still for a second.
		float meter = Game.sm_count;
		Scenes.Second();
		Assert.True(Shown("sm_yes"));
		Assert.Equal(meter, Game.sm_count);
		Scenes.Tap("sm_no");
		Assert.True(Shown("death_menu"));
		Assert.False(Shown("buysaveme_obj"));
	}

	// The request each store's purchase flow starts with.
	[Theory]
	[InlineData(iap_type.google, "GoogleIAB.init")]
	[InlineData(iap_type.amazon, "initiateItemDataRequest")]
	[InlineData(iap_type.samsung, "SamsungIAP.Purchase")]
	public void UnpaidSaveMeEndsInDeathAndStartsOnlyOnce(iap_type store, string request)
	{
		IAP_type_script.Reference.iap_store = store;
		Die();
		Scenes.Tap("sm_button");
		Scenes.Tap("sm_yes");
		Assert.True(Game.showing_message && Shown("load_message"));
		// A second tap while the load message shows must not start another request, which the
		// count of one printed request checks.
		Scenes.Tap("sm_yes");

		Scenes.Second();

		Assert.Equal(1, Printed(request));
		Assert.False(Shown("load_message") || Shown("buysaveme_obj"));
		Assert.True(Shown("death_menu"));
		Assert.Equal(0, PersistantGameData.SaveMeAmount);
	}

	[Theory]
	[InlineData(iap_type.google)]
	[InlineData(iap_type.amazon)]
	[InlineData(iap_type.samsung)]
	public void PaidSaveMeIsUsedAtOnce(iap_type store)
	{
		GoogleIAB.paid = AmazonIAP.paid = SamsungIAP.paid = true;
		IAP_type_script.Reference.iap_store = store;
		Die();
		Scenes.Tap("sm_button");
		Scenes.Tap("sm_yes");

		Scenes.Second();

		// Four save-mes stay stored, and health is back at 100 with the player in control again.
		Assert.Equal(4, PlayerPrefs.GetInt("SaveMeAmount"));
		Assert.Equal(100, Player_Health.Reference.health);
		Assert.True(CharacterMovement.Reference.controllable);
		Assert.False(System_manager.Reference.saveme_on || Game.in_game_buy_saveme);
		Assert.False(Shown("load_message") || Shown("buysaveme_obj") || Shown("death_menu"));
	}

	[Theory]
	[InlineData("menu", false, iap_type.google, "circuit_chaser", false)]
	[InlineData("retry", false, iap_type.google, "circuit_chaser", true)]
	[InlineData("upgrade", false, iap_type.samsung, "upgrade", false)]
	[InlineData("retry", true, iap_type.samsung, "circuit_chaser", true)]
	[InlineData("menu", true, iap_type.amazon, "circuit_chaser", false)]
	public void DeathAndPauseButtonsLeadOnAfterTheInterstitial(string button, bool paused, iap_type store, string level, bool retry)
	{
		IAP_type_script.Reference.iap_store = store;
		if (paused) Scenes.Tap("pause");
		else ToDeathMenu();
		// Retry is set to the opposite of the expected value, so the last check shows that the
		// button itself set it.
		System_manager.retry = !retry;

		Scenes.Tap(button);
		// After eight frames the black screen is up and no interstitial has shown yet; the next
		// frame shows it once and loads the level.
		Frames(8);
		Assert.True(Shown("black_screen"));
		Assert.Equal(0, Printed("interstitial shown"));
		Scenes.Frame();

		Assert.Equal(1, Printed("interstitial shown"));
		Assert.Equal(2, Printed("LoadLevel"));
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(retry, System_manager.retry);
	}

	[Theory]
	[InlineData(2, false, false)]
	[InlineData(1, true, false)]
	[InlineData(1, false, true)]
	public void RatePromptComesAfterEnoughPlaysUnlessRated(int playsShort, bool rated, bool prompt)
	{
		// The count starts playsShort below the threshold. One short reaches it through the death
		// that ToDeathMenu causes, two short does not, and a stored rating suppresses the prompt.
		PersistantGameData.NumberOfPlays_forrate = Game.plays_for_rate - playsShort;
		PersistantGameData.RatedApp = rated;
		ToDeathMenu();
		Assert.Equal(prompt, Shown("rate_message"));
	}

	[Theory]
	[InlineData("rate_yes", true, 1)]
	[InlineData("rate_no", true, 0)]
	[InlineData("rate_later", false, 0)]
	public void RateButtons(string button, bool rated, int storePageOpened)
	{
		PersistantGameData.NumberOfPlays_forrate = Game.plays_for_rate;
		ToDeathMenu();

		Scenes.Tap(button);

		Assert.Equal(rated ? 1 : 0, PlayerPrefs.GetInt("RatedApp"));
		// Every rate button resets the play counter, while only rate_yes opens the store page.
		Assert.Equal(0, PlayerPrefs.GetInt("NumberOfPlays_forrate"));
		Assert.Equal(storePageOpened, Printed("OpenURL"));
		Assert.False(Shown("rate_message"));
	}

	[Fact]
	public void BackKeyAsksBeforeQuitting()
	{
		Scenes.Back();
		Assert.True(Shown("quite_message"));
		Scenes.Tap("quit_no");
		Assert.False(Shown("quite_message"));

		Scenes.Back();
		Scenes.Tap("quit_yes");

		Assert.Equal(1, Printed("Quit"));
	}

	[Fact]
	public void ShareOpensTheFacebookScreen()
	{
		ToDeathMenu();
		Scenes.Tap("share");
		Assert.Equal("facebook", Application.loadedLevelName);
	}
}

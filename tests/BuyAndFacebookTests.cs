/*
 * Drives the buy and Facebook scenes through Scenes and checks stored amounts, labels and console
 * output, with each store's paid flag deciding whether a purchase succeeds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BuyAndFacebookTests : Play
{
	[Fact]
	public void BuyPageShowsEachPacksPriceOnItsLabel()
	{
		// Each pack's price is stored under its store product id, so each label must show the text
		// for its own pack and no other.
		foreach (string pack in Scenes.Packs)
			GoogleIAB.prices["com.welvavogames." + pack] = pack + " price";

		Scenes.Go("buy_circuits");
		Frames(4);

		foreach (string pack in Scenes.Packs)
			Assert.Equal(pack + " price", Label("price_" + pack));
	}

	[Theory]
	[InlineData(iap_type.google)]
	[InlineData(iap_type.samsung)]
	public void UnpaidPackGrantsNothing(iap_type store)
	{
		IAP_type_script.Reference.iap_store = store;
		Scenes.Go("buy_circuits");
		Scenes.Second();

		Scenes.Tap("buy_coins1000");
		Assert.True(Shown("message"));
		Scenes.Second();

		Assert.False(Shown("message"));
		// Neither circuits nor save-mes may grow when the purchase is unpaid.
		Assert.Equal(0, PersistantGameData.CircuitAmountOwned + PersistantGameData.SaveMeAmount);
	}

	[Theory]
	[InlineData(iap_type.google)]
	[InlineData(iap_type.samsung)]
	public void PaidPacksAddTheirOwnAmounts(iap_type store)
	{
		// Both flags are set so the case passes whichever store the theory picks.
		GoogleIAB.paid = SamsungIAP.paid = true;
		IAP_type_script.Reference.iap_store = store;
		Scenes.Go("buy_circuits");
		Scenes.Second();

		Scenes.Tap("buy_saveme20");
		Scenes.Second();
		Scenes.Tap("buy_coins2500");
		Scenes.Second();

		Assert.False(Shown("message"));
		Assert.Equal(20, PlayerPrefs.GetInt("SaveMeAmount"));
		Assert.Equal(2500, PlayerPrefs.GetInt("CircuitAmountOwned"));
		Assert.Equal("20", Label("save_me"));
		Assert.Equal("2500", Label("circuit"));
	}

	[Fact]
	public void FacebookLoginLogoutRecommendOnceAndRefresh()
	{
		Scenes.Go("facebook");
		Scenes.Tap("login");
		Assert.True(FB.IsLoggedIn && Shown("Friend_list"));
		Scenes.Tap("logout");
		Assert.False(FB.IsLoggedIn || Shown("Friend_list"));

		Scenes.Tap("recommend");
		Scenes.Tap("recommend");
		Assert.Equal(250, PlayerPrefs.GetInt("CircuitAmountOwned"));
		Assert.Equal(1, PlayerPrefs.GetInt("FacebookRecommend"));
		// Two taps post two feeds, but the 250 circuit reward and the FacebookRecommend flag are
		// given only once.
		Assert.Equal(2, Printed("FB.Feed"));

		Scenes.Tap("refresh");
		Assert.Equal(2, Printed("LoadLevel facebook"));
	}
}

/*
 * Checks the coin shop: item titles and prices read from the store catalogue, paying for a pack,
 * the no-connection panel and each way back to the map. The constructor clears Purchaser's static
 * store controller by reflection, and xUnit builds a new instance for each test, so every test
 * starts as a fresh install.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// Items is a path prefix; an index from 1 to 5 is appended to reach one shop item.
	/// </summary>
	const string Items = "Canvas/ShopPanel/ItemsPanel/Content/Item", Popup = "Canvas/ItemDescriptionPopup";

	// A new install has no store connection yet (the game keeps it in a static field across scenes).
	public ShopTests() => typeof(Purchaser).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

	static string Scene => SceneManager.GetActiveScene().name;

	[Fact]
	public void PacksArePricedFromTheStoreAndAddCoinsOnlyWhenPaid()
	{
		Open("Shop");
		for (int i = 1; i <= 5; i++)
		{
			// Each item's id selects its catalogue entry, whose localized title and price (shown
			// with " EUR") the item must display.
			var m = StoreStandIn.catalogue[Get<ItemShop>(Items + i).id];
			Assert.Equal(m.localizedTitle, TextOf(Items + i + "/ItemDescription"));
			Assert.Equal(m.localizedPrice + " EUR", TextOf(Items + i + "/ItemPrice"));
		}
		Click(Items + 2);
		Assert.Equal("Bag of Coins", TextOf(Popup + "/YellowCard/IAPTitleText"));
		Assert.Equal("35000 coins", TextOf(Popup + "/YellowCard/IAPDescriptionTitleText"));
		Assert.Equal(StoreStandIn.catalogue[Purchaser.BagOfCoinsId].localizedPrice + " EUR", TextOf(Popup + "/YellowCard/PayButton/Amount"));
		Assert.Equal("Shop/Item2", Get<UnityEngine.UI.Image>(Popup + "/YellowCard/ItemImage").sprite.name);

		Click(Popup + "/YellowCard/PayButton");
		Wait(1);
		Assert.Equal(0, data.coins);
		Assert.True(Active(Popup));
		// Without PayForTest the payment fails: no coins are added and the item popup stays open.
		Assert.False(Active("Canvas/PurchaseCompletedPopup"));

		// Lets the next payment go through, which adds the pack's 35000 coins and swaps the item
		// popup for the completed one.
		StoreStandIn.PayForTest();
		Click(Popup + "/YellowCard/PayButton");
		Wait(1);
		Assert.Equal(35000, data.coins);
		Assert.Equal("35000", TextOf("Canvas/CoinsAndStarsPanel/CoinsPanel/CoinsText"));
		Assert.True(Active("Canvas/PurchaseCompletedPopup"));
		Assert.False(Active(Popup));
	}

	[Fact]
	public void NoConnectionShowsItsPanelAndEveryWayOutLeadsToTheMap()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		Open("Shop");
		Assert.True(Active("Canvas/NoConnection"));
		Assert.Equal("No internet connection", TextOf("Canvas/NoConnection/YellowCard/IAPTitleText"));
		// With no connection no price is fetched, so the price text stays empty.
		Assert.Equal("", TextOf(Items + "1/ItemPrice"));
		Click("Canvas/NoConnection/YellowCard/CloseButton");
		Assert.Equal("WorldMap", Scene);

		// With the network back, the shop opens without its panel, and both Escape and the map
		// button return to WorldMap.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Click("Canvas/StoreButton");
		Assert.Equal("Shop", Scene);
		Assert.False(Active("Canvas/NoConnection"));
		Run("key Escape");
		Assert.Equal("WorldMap", Scene);
		Click("Canvas/StoreButton");
		Click("Canvas/WorldMapButton");
		Assert.Equal("WorldMap", Scene);
	}
}

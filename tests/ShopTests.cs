/*
 * Tests the garage and the market from a fresh launch with preset ownership and gold keys. The
 * garage cycles only through owned mounts and wraps at both ends. Select or Race saves the shown
 * mount. A purchase takes the price, marks the mount owned, and the garage then lists it.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void TheGarageBrowsesOwnedMountsOnlyAndRacesWithTheShownOne()
    {
        Play.Launch();
        // No key is set for mount 0, yet the garage opens on it. Mounts 3 and 5 join it.
        PlayerPrefs.SetInt("IsMount3Equiped", 1);
        PlayerPrefs.SetInt("IsMount5Equiped", 1);
        Play.Open("Garage");
        Assert.Equal("Thor", Play.Text("mountName"));

        Play.Run("NextButtonPressed");
        Assert.Equal("Spidey", Play.Text("mountName"));
        Play.Run("NextButtonPressed");
        Assert.Equal("Konnan", Play.Text("mountName"));
        // Next from the last owned mount wraps to the first, and Previous from the first wraps
        // back to the last.
        Play.Run("NextButtonPressed");
        Assert.Equal("Thor", Play.Text("mountName"));
        Play.Run("PreviousButtonPressed");
        Assert.Equal("Konnan", Play.Text("mountName"));

        Play.Run("SelectButton");
        Assert.Equal(5, PlayerPrefs.GetInt("SelectedMount"));
        // Race saves the shown mount even without Select, so stepping back to mount 3 overwrites
        // the 5 just selected.
        Play.Run("PreviousButtonPressed", "RaceButton");
        Assert.Equal(3, PlayerPrefs.GetInt("SelectedMount"));
        Assert.Equal("RacePathSelection", Play.Scene);
    }

    [Fact]
    public void BuyingTakesThePriceAndTheGarageThenListsTheMount()
    {
        Play.Launch();
        PlayerPrefs.SetInt("CurrentGold", 10);
        Play.Open("Market");
        // The market's second mount costs 4, so 10 gold leaves 6 after buying.
        Play.Run("NextButtonPressed");
        Assert.Equal("Ragnar", Play.Text("mountName"));
        Assert.Equal("4", Play.Text("mountPrice"));

        Play.Run("BuyButton");
        Assert.Equal(6, PlayerPrefs.GetInt("CurrentGold"));
        Assert.Equal("6", Play.Text("currentGoldText"));
        Assert.True(Play.Shown("equipedIndicator"));
        Assert.False(Play.Shown("buyButton"));

        Play.Open("Garage");
        Play.Run("NextButtonPressed");
        Assert.Equal("Ragnar", Play.Text("mountName"));
    }

    [Fact]
    public void WithTooLittleGoldBuyingChangesNothing()
    {
        Play.Launch();
        PlayerPrefs.SetInt("CurrentGold", 3);
        Play.Open("Market");
        // 3 gold is below the price of 4, so the purchase leaves gold, ownership and the buttons
        // as they were.
        Play.Run("NextButtonPressed", "BuyButton");

        Assert.Equal(3, PlayerPrefs.GetInt("CurrentGold"));
        Assert.Equal(0, PlayerPrefs.GetInt("IsMount1Equiped"));
        Assert.True(Play.Shown("buyButton"));
        Assert.False(Play.Shown("equipedIndicator"));
    }
}

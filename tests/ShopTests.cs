using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void DraggingAShopItemUpBuysTheMachineAndOptionsModeShowsItsInfo()
    {
        StartGame();
        Play("drag RollerButton 300");
        Assert.Equal(1, Near("Roller", -4.8f, -3, 0.01f));
        Assert.Equal(2485, GameManager.score);
        Assert.Equal(0.25f, GameManager.electricityRate);
        Assert.Equal("$2485", Text("CashText"));

        Play("drag DispenserButton 300");
        Assert.Null(GameObject.Find("Dispenser(Clone)"));
        Assert.Equal("Level 30", Text("DispenserPrice"));

        Play("click ActionButton", "drag FunnelButton 0");
        Assert.False(Shown("MachineInfoCanvas"));
        Play("drag RollerButton 0");
        Assert.True(Shown("MachineInfoCanvas"));
        Assert.Equal("Roller", Text("Name"));
        Assert.Equal("$0.25/sec", Text("ElectricUse"));
        Assert.Equal(1, Near("Roller", -4.8f, -3, 10));
    }

    [Fact]
    public void ShopItemStaysUnboughtOnAShortDragOrWithoutTheCashOrLevel()
    {
        StartGame();
        Play("drag RollerButton 1");
        GameManager.score = 12;
        Play("drag RollerButton 300", "drag LoadingBayBButton 300");
        Assert.Null(GameObject.Find("Roller(Clone)"));
        Assert.Null(GameObject.Find("LoadingBayB(Clone)"));
        Assert.Equal(12, GameManager.score);
        GameManager.score = 40000;
        Play("drag LoadingBayBButton 300");
        Assert.Null(GameObject.Find("LoadingBayB(Clone)"));
    }

    [Fact]
    public void BuyingDeliveryBayBPlacesItAndRemovesTheLock()
    {
        StartGame();
        GameManager.score = 40000;
        GameManager.playerLevel = 40;
        Play("drag LoadingBayBButton 300");
        Assert.Equal(1, Near("LoadingBayB", -8, 4, 0.01f));
        Assert.Equal(10000, GameManager.score);
        Assert.Null(GameObject.Find("inputLocked"));
        Assert.Null(GameObject.Find("LoadingBayBButton"));
    }

    [Fact]
    public void IncomeRateLevelsUpUnlocksTheShopAndPostsTheLevel()
    {
        StartGame();
        Physics2D.Contact(Spawn("package_Gold"), GameObject.Find("SalePoint"));
        Play("wait 0");
        Assert.Equal(4, GameManager.playerLevel);
        Assert.Equal("L 4", Text("PlayerLevelText"));
        Assert.Equal("$200", Text("BasicHopperPrice"));
        Assert.Equal("Level 5", Text("HydroPressPrice"));
        Assert.Contains("Play Games ReportScore(4, LEADERBOARD_ID_PLAYER_LEVEL): not signed in", output.ToString());
    }

    [Fact]
    public void SalePointSellsForValueTimesTheHEBonus()
    {
        StartGame();
        GameObject sale = GameObject.Find("SalePoint");
        GameObject ingot = Spawn("ingot_steel");
        Play("wait 0.1");
        Physics2D.Contact(ingot, sale);
        Play("wait 0");
        Assert.False(ingot);
        Assert.Equal(2540, GameManager.score);
        Assert.Equal(1.5f, StatusBar.HEBonus);
        Physics2D.Contact(Spawn("ingot_steel"), sale);
        Physics2D.Contact(Spawn("nugget_dirt"), sale);
        Play("wait 0");
        Assert.Equal(2570, GameManager.score);
        Assert.StartsWith("-$30.00\r\n+$60.00\r\n+$40.00", Text("CashUpdate"));
    }

    [Fact]
    public void StatusBarChargesElectricityEveryFiveSecondsAndReportsAchievementsOnce()
    {
        StartGame();
        GameManager.electricityRate = 60;
        GameManager.waste = 1000;
        Play("wait 5.1");
        Assert.Equal("$2200", Text("CashText"));
        Assert.Equal("$60.0/sec", Text("ElectricCostText"));
        Assert.Equal("$-9.84/sec", Text("BurnRateText"));
        Play("show");
        Assert.DoesNotContain("HEScoreMultiText", output.ToString());
        Play("wait 5");
        Assert.Equal("$1900", Text("CashText"));
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "ReportProgress\\(ACHIEVEMENT_ID_ELECTRIC_50, 100\\)"));
    }
}

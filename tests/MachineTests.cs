using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MachineTests : GameTest
{
    [Fact]
    public void DeliveryBaysDropResources()
    {
        StartGame();
        Spawn("LoadingBayB", -8, 4);
        Play("wait 13");
        Assert.True(Near("nugget_steel", -7.2f, 0, 0.5f) >= 8);
        Assert.True(Near("nugget_bronze", -7.2f, 4, 0.5f) + Near("nugget_gold", -7.2f, 4, 0.5f) + Near("nugget_dirt", -7.2f, 4, 0.5f) + Near("ingot_gold", -7.2f, 4, 0.5f) > 0);
    }

    [Fact]
    public void ToastersMeltNuggetsIntoIngots()
    {
        StartGame();
        GameObject grey = Spawn("GreyToaster", -3);
        GameObject gold = Spawn("GoldToaster", 0);
        GameObject uni = Spawn("UniToaster", 3);
        Feed(grey, "nugget_steel", "nugget_gold");
        Play("contact nugget_steel(Clone) GreyToaster(Clone)");
        Feed(gold, "nugget_gold");
        Feed(uni, "nugget_bronze");
        Play("wait 10.1");
        Assert.Equal(1, Near("ingot_steel", -3, 2));
        Assert.Equal(1, Near("ingot_gold", 0, 2));
        Assert.Equal(1, Near("ingot_Bronze", 3, 2));
        Assert.Equal(1, Near("nugget_gold", -3, 2, 0));
        Assert.Equal(0, Near("nugget_steel", -3, 2, 0));
    }

    [Fact]
    public void CombiningMachinesMakeTheirOutputFromTheirInputs()
    {
        StartGame();
        Feed(Spawn("DirtGrinder", -6), "nugget_dirt", "nugget_dirt", "nugget_dirt", "nugget_dirt");
        Feed(Spawn("BronzeSmelter", -3), "ingot_gold", "ingot_steel");
        Feed(Spawn("GoldPackager", 0), "ingot_gold", "ingot_gold", "ingot_gold", "ingot_gold");
        Feed(Spawn("BronzePackager", 3), "ingot_Bronze", "ingot_Bronze", "ingot_Bronze", "ingot_Bronze");
        Feed(Spawn("Squisher", 6), "nugget_dirt", "ingot_Bronze", "ingot_steel");
        Feed(Spawn("Dispenser", 0, -1), "ingot_steel", "ingot_gold");
        Play("wait 2.5");
        Assert.Equal(1, Near("nugget_steel", -6, 2));
        Assert.Equal(1, Near("nugget_bronze", -3, 2));
        Assert.Equal(1, Near("package_Gold", 0, 2));
        Assert.Equal(1, Near("package_Bronze", 3, 2));
        Assert.Equal(1, Near("blob_unknown", 6, 2));
        Assert.Equal(1, Near("ingot_steel", 0, -1, 1.2f));
        Assert.Equal(1, Near("ingot_gold", 0, -1, 1.2f));
    }

    [Fact]
    public void CombiningMachineWaitsForOneOfEachInput()
    {
        StartGame();
        GameObject smelter = Spawn("BronzeSmelter");
        Feed(smelter, "ingot_gold", "ingot_gold");
        Play("wait 3");
        Assert.Equal(0, Near("nugget_bronze", 0, 2));
        Feed(smelter, "ingot_steel");
        Play("wait 2.5");
        Assert.Equal(1, Near("nugget_bronze", 0, 2));
    }

    [Fact]
    public void ConvertersPressMeshAndAssemble()
    {
        StartGame();
        Feed(Spawn("HydroPress", -3), "nugget_steel");
        Feed(Spawn("Mesher", 0), "ingot_gold", "blob_unknown");
        Feed(Spawn("Assembler", 3), "plate_bronze", "conductor_steel");
        Play("wait 3.1");
        Assert.Equal(1, Near("plate_steel", -3, 2));
        Assert.Equal(1, Near("conductor_gold", 0, 2));
        Assert.Equal(1, Near("super_bronze", 3, 2));
    }

    [Fact]
    public void ConverterWaitsForItsCatalystAndThePressTakesNoDirt()
    {
        StartGame();
        GameObject press = Spawn("HydroPress", -3);
        GameObject mesher = Spawn("Mesher", 0);
        Feed(press, "nugget_dirt");
        Feed(mesher, "ingot_steel");
        Play("wait 4");
        Assert.Equal(1, Near("nugget_dirt", -3, 2, 0));
        Assert.Equal(0, Near("plate_dirt", -3, 2));
        Assert.Equal(0, Near("conductor_steel", 0, 2));
        Feed(mesher, "blob_unknown", "ingot_steel", "blob_unknown");
        Play("wait 2.1");
        Assert.Equal(1, Near("conductor_steel", 0, 2));
        Play("wait 2");
        Assert.Equal(2, Near("conductor_steel", 0, 2));
        Assert.DoesNotContain("Exception", output.ToString());
    }

    [Fact]
    public void SorterAndHopperSendItemsUpDownOrStraightOn()
    {
        StartGame();
        GameObject sorter = Spawn("BasicSorter", 0);
        sorter.GetComponent<BasicSorter>().MachineOutTop.Add("nugget_dirt");
        sorter.GetComponent<BasicSorter>().MachineOutBottom.Add("nugget_gold");
        Feed(sorter, "nugget_dirt", "nugget_gold", "nugget_steel");
        GameObject hopper = Spawn("BasicHopper", 4);
        hopper.transform.rotation = Quaternion.AngleAxis(180, new Vector3(0, 0, 1));
        Feed(hopper, "ingot_steel");
        Play("wait 1.6");
        Assert.Equal(1, Near("nugget_dirt", 0, 2.6f, 0.15f));
        Assert.Equal(1, Near("nugget_gold", 0, 1.4f, 0.15f));
        Assert.Equal(1, Near("nugget_steel", 0.6f, 2, 0.15f));
        Assert.Equal(1, Near("ingot_steel", 4, 1.4f, 0.15f));
    }

    [Fact]
    public void BasicSmelterMakesTwoOutputsFromTwoFirstInputsAndOneSecond()
    {
        StartGame();
        GameObject smelter = Spawn("BasicSmelter");
        Play("wait 0");
        Assert.DoesNotContain("Exception", output.ToString());
        Feed(smelter, "ingot_steel", "nugget_dirt");
        Play("wait 2.1");
        Assert.Equal(0, Near("ingot_gold", 0, 2));
        Feed(smelter, "ingot_steel");
        Play("wait 2.1");
        Assert.Equal(2, Near("ingot_gold", 0.6f, 2, 0.2f));
        Assert.Equal(0, Near("nugget_dirt", 0, 2, 0));
    }

    [Fact]
    public void RollersRunMultiRollerTurnsAtRandomAndFunnelShowsItsShopData()
    {
        StartGame("SandboxButton");
        Assert.Equal(3, Spawn("Roller").GetComponent<Animator>().speed);
        AreaEffector2D effector = Spawn("MultiRoller").GetComponent<AreaEffector2D>();
        HashSet<float> angles = new HashSet<float>();
        for (int second = 0; second < 10; second++)
        {
            Play("wait 1");
            angles.Add(effector.forceAngle);
        }
        Assert.True(angles.Count > 1);
        Assert.Subset(new HashSet<float> { 0, 90, 270 }, angles);
        Assert.Equal("$150", Text("FunnelPrice"));
        Play("click ActionButton", "drag FunnelButton 0");
        Assert.Equal("Funnel", Text("Name"));
        Assert.Equal("$1.00/sec", Text("ElectricUse"));
    }

    [Fact]
    public void ResourceLeftLyingExpiresAfter45SecondsAsWaste()
    {
        StartGame();
        Play("wait 0.5");
        GameObject nugget = Spawn("nugget_dirt");
        Play("wait 44.8");
        Assert.True(nugget);
        Play("wait 0.4");
        Assert.False(nugget);
        Assert.Equal(1, GameManager.waste);
    }
}
